/*
 * Opens the dialog with a fixed article under a chosen UI culture and drives it without a mouse,
 * reading private fields and calling protected event raisers through reflection. ClickRank and
 * ClickSend also serve SendFeedbackTests. The tests cover rank images and the stored rank, texts
 * following the UI language, mirroring, and the close button.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DrateZa.Properties;
using Xunit;

// Mono's Windows Forms crashes when two test classes drive forms on two threads at once.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DrateZa.Tests
{
    /// <summary>
    /// The dialog as MainWindow.hylResultItem_RequestNavigate builds it, shown so that Load runs.
    /// </summary>
    public class frmShowWebPageTests
    {
        internal static frmShowWebPage Open(string strCulture, string strKeyword)
        {
            // Set before the struct is filled, because strLCID below reads the culture back, e.g.
            // 1031 for de-DE.
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(strCulture);
            ArticleInfo structArticleInfo = new ArticleInfo();
            structArticleInfo.strKeyword = strKeyword;
            structArticleInfo.strArticleLink = "http://localhost/printer-offline";
            structArticleInfo.iSearchEngineID = 1;
            structArticleInfo.strTitle = "Printer shows %27offline%27";
            structArticleInfo.strLCID = CultureInfo.CurrentUICulture.LCID.ToString();
            // Starting at 1 lets a later ClickRank(4) show up as a change in the stored rank.
            structArticleInfo.iRank = 1;
            frmShowWebPage form = new frmShowWebPage(structArticleInfo);
            form.Show();
            return form;
        }

        static T Get<T>(object owner, string strName)
        {
            // Private fields of base classes are not returned, so only fields declared on the
            // runtime type are found; a wrong name gives null and a NullReferenceException.
            return (T)owner.GetType().GetField(strName, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        static void Raise(Control control, string strOnEvent)
        {
            // Calls a protected raiser such as OnClick, which fires the attached handlers as real
            // input would; overrides still run.
            typeof(Control).GetMethod(strOnEvent, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { EventArgs.Empty });
        }

        static bool Shows(Image image, Bitmap expected)
        {
            // Compares only the pixel at (8, 8), so images must be at least 9 by 9 and differ at
            // that point.
            return ((Bitmap)image).GetPixel(8, 8) == expected.GetPixel(8, 8);
        }

        /// <summary>
        /// Clicks the letter picture and returns the text of the message box that it shows, which
        /// this closes.
        /// </summary>
        internal static string ClickSend(frmShowWebPage form)
        {
            string strText = null;
            // The timer starts before the click because the message box is modal: the click
            // returns only after the box closes, and the box's message loop runs the ticks that
            // close it.
            using (System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer())
            {
                timer.Interval = 100;
                timer.Tick += delegate
                {
                    // The first open form other than the dialog is taken as the message box.
                    foreach (Form open in Application.OpenForms)
                    {
                        if (open != form)
                        {
                            timer.Stop();
                            strText = Get<string>(open, "msgbox_text");
                            open.Close();
                            return;
                        }
                    }
                };
                timer.Start();
                Raise(Get<PictureBox>(form, "picSend"), "OnClick");
            }
            // Null if the click opened no other form: Raise then returns at once and the timer is
            // disposed before any tick.
            return strText;
        }

        internal static void ClickRank(frmShowWebPage form, int iRank)
        {
            // The field name is built from the number, so only ranks with a matching rdoRank field
            // work.
            Get<RadioButton>(form, "rdoRank" + iRank).PerformClick();
        }

        [Fact]
        public void RankClickChecksOnlyThatRankAndSetsTheRating()
        {
            using (frmShowWebPage form = Open("en-US", "printer offline"))
            {
                ClickRank(form, 4);
                Assert.True(Shows(Get<RadioButton>(form, "rdoRank4").BackgroundImage, Resources.rank4_check));
                Assert.True(Shows(Get<RadioButton>(form, "rdoRank1").BackgroundImage, Resources.rank1_normal));
                Assert.Equal(4, Get<ArticleInfo>(form, "m_structArticleInfo").iRank);

                ClickRank(form, 2);
                Assert.True(Shows(Get<RadioButton>(form, "rdoRank2").BackgroundImage, Resources.rank2_check));
                // The second click also checks that the previously checked rank went back to its
                // normal image.
                Assert.True(Shows(Get<RadioButton>(form, "rdoRank4").BackgroundImage, Resources.rank4_normal));
                Assert.Equal(2, Get<ArticleInfo>(form, "m_structArticleInfo").iRank);
            }
        }

        [Theory]
        [InlineData("fr-FR", "FRENCH", false)]
        [InlineData("is-IS", "ENGLISH", false)]
        [InlineData("ar-SA", "ARABIC", true)]
        public void LabelsAndThanksSpeakTheUILanguage(string strCulture, string strLanguage, bool bMirrored)
        {
            using (frmShowWebPage form = Open(strCulture, "printer offline"))
            {
                Assert.Equal(Resources.ResourceManager.GetString("HELPFUL_" + strLanguage), Get<Label>(form, "lblHelpful").Text);
                Assert.Equal(Resources.ResourceManager.GetString("EULA_" + strLanguage), Get<Label>(form, "lblEULA").Text);
                Assert.Equal(Resources.ResourceManager.GetString("USEFUL_" + strLanguage), Get<Label>(form, "lblUseful").Text);
                Assert.Equal(Resources.ResourceManager.GetString("VERYUSEFUL_" + strLanguage), Get<Label>(form, "lblVeryUseful").Text);
                Assert.Equal(Resources.ResourceManager.GetString("THANKS_" + strLanguage), ClickSend(form));
                // Rank 5 lies left of rank 1 only in Arabic, where the layout runs right to left.
                Assert.Equal(bMirrored, Get<RadioButton>(form, "rdoRank5").Left < Get<RadioButton>(form, "rdoRank1").Left);
            }
        }

        [Fact]
        public void CloseButtonHighlightsOnHoverAndClosesTheDialog()
        {
            // No using here: closing a shown modeless form disposes it, which the last assertion
            // checks.
            frmShowWebPage form = Open("en-US", "printer offline");
            Button btnClose = Get<Button>(form, "btnClose");
            Raise(btnClose, "OnMouseHover");
            Assert.True(Shows(btnClose.BackgroundImage, Resources.close_over));
            Raise(btnClose, "OnMouseLeave");
            Assert.True(Shows(btnClose.BackgroundImage, Resources.close_normal));

            btnClose.PerformClick();
            Assert.True(form.IsDisposed);
        }
    }
}
