/*
 * Shows a borderless window cut to the shape of its background bitmap, loads one article's link in
 * an embedded browser, lets the user pick a rating from 1 to 5, and inserts the article and its
 * rating as a row in a MySQL table. The constructor stores the caller's ArticleInfo. Load then
 * mirrors the layout for right-to-left UI cultures, fills the labels from resources chosen by the
 * current UI culture's LCID, wires the five rating buttons and starts navigation. Rating clicks
 * write iRank into the stored record, and clicking the letter picture sends that record and shows
 * a thank-you message in the matching language.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Web;
using System.Drawing;
using System.Configuration;
using MySql.Data.MySqlClient;

namespace DrateZa
{
    public partial class frmShowWebPage : Form
    {
        /// <summary>
        /// Win32 SendMessage. In this form it is called only from the MouseDown handler, to post a
        /// synthetic non-client button press to the form's own window.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern int SendMessage(IntPtr hWnd, int Msg, int wParam,
        int lParam);
        /// <summary>
        /// Win32 ReleaseCapture. It ends the mouse capture the form takes when the button goes
        /// down, so that Windows can run its own move loop for the synthetic caption press that
        /// follows.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern bool ReleaseCapture();
        /// <summary>
        /// Win32 message and hit-test codes. Sent together, they tell Windows that the left button
        /// went down on the title bar. That is how the frameless form can be dragged.
        /// </summary>
        public const int WM_NCLBUTTONDOWN = 0xA1;
        public const int HT_CAPTION = 0x2;

        /// <summary>
        /// The record shared by the whole form. The constructor fills it, Load reads strArticleLink
        /// from it, RadioRank_ClickHandler writes iRank into it, and SendFeedback reads every field
        /// back out for the insert.
        /// </summary>
        ArticleInfo m_structArticleInfo;

        /// <summary>
        /// The caller supplies the article up front. Nothing is shown or navigated here; text,
        /// layout and the page load all wait until Load runs.
        /// </summary>
        public frmShowWebPage(ArticleInfo structArticleInfo)
        {
            InitializeComponent();
            // This must run after InitializeComponent, because that is where BackgroundImage and
            // TransparencyKey are assigned; before it the cast would give null. Keying on the
            // TransparencyKey keeps the clipped window outline and the transparent pixels in line.
            this.Region = CustomShapedFormRegion.BitmapToRegion.
                getRegionFast((Bitmap)this.BackgroundImage, this.TransparencyKey, 0);
            m_structArticleInfo = structArticleInfo;
        }

        /// <summary>
        /// Mirrors the rating row for right-to-left UI cultures. Left-to-right cultures keep the
        /// designer layout, where rank 1 sits at x=505 and each later rank is 32 pixels further
        /// right.
        /// </summary>
        private void ArrangeControls()
        {
            // Uses the UI culture, not the formatting culture. ShowCorrespondingLCIDLanguage and
            // GetThanksString read the same value, so the layout, label text and thank-you text
            // all follow one LCID.
            int iLCID = System.Globalization.CultureInfo.CurrentUICulture.LCID;
            switch (iLCID)
            {
                // Arabic variants and Hebrew (right-to-left)
                case 1025:
                // 1037 is the Hebrew LCID; the other values in this group are the Arabic LCIDs
                // that GetThanksString maps to THANKS_ARABIC. Any new right-to-left language has
                // to be added both here and in the two text switches below.
                case 1037:
                case 2049:
                case 3073:
                case 4097:
                case 5121:
                case 6145:
                case 7169:
                case 8193:
                case 9217:
                case 10241:
                case 11265:
                case 12289:
                case 13313:
                case 14337:
                case 15361:
                case 16385:
                    // lblHelpful is 453 pixels wide, so moving it from 37 to 318 makes it span 318
                    // to 771. With MiddleLeft alignment, its text then starts at the opposite end
                    // from the default layout.
                    lblHelpful.Left = 318;
                    lblHelpful.TextAlign = ContentAlignment.MiddleLeft;
                    lblEULA.TextAlign = ContentAlignment.MiddleLeft;
                    // btnSend is the anchor for the mirrored row. It is hidden in the designer,
                    // but its Left and Width still set where the ranks go.
                    btnSend.Left = 60;
                    // Worked positions: btnSend.Left 60 plus Width 43 plus a 20-pixel gap puts
                    // rank 5 at 123. Each following rank is 34 further right, so rank 4 is at 157,
                    // rank 3 at 191, rank 2 at 225 and rank 1 at 259. The order is reversed so
                    // that rank 1 ends up rightmost.
                    rdoRank5.Left = btnSend.Left + btnSend.Width + 20;
                    rdoRank4.Left = rdoRank5.Left + 34;
                    rdoRank3.Left = rdoRank4.Left + 34;
                    rdoRank2.Left = rdoRank3.Left + 34;
                    rdoRank1.Left = rdoRank2.Left + 34;
                    break;
                // Every other LCID leaves all positions and alignments exactly as the designer set
                // them.
                default:
                    break;
            }
        }

        /// <summary>
        /// Shared Click handler for all five rating buttons, wired in Load. The buttons use Button
        /// appearance with flat, transparent styling, so the background image is the only visible
        /// sign of which rank is selected. That is why this handler swaps images rather than
        /// relying on the checked state.
        /// </summary>
        public void RadioRank_ClickHandler(object sender, EventArgs e)
        {
            // All five images are reset first because the previous selection is not tracked. After
            // this reset, only the case below puts back a "check" image, so at most one rank looks
            // selected.
            rdoRank1.BackgroundImage = Properties.Resources.rank1_normal;
            rdoRank2.BackgroundImage = Properties.Resources.rank2_normal;
            rdoRank3.BackgroundImage = Properties.Resources.rank3_normal;
            rdoRank4.BackgroundImage = Properties.Resources.rank4_normal;
            rdoRank5.BackgroundImage = Properties.Resources.rank5_normal;

            // The designer sets Tag to the strings "1" through "5", and Convert.ToInt32 parses
            // them. A null Tag would convert to 0. For example, clicking rdoRank3 gives 3, shows
            // rank3_check and stores iRank = 3.
            int iTagNo = Convert.ToInt32(((RadioButton)sender).Tag);
            switch (iTagNo)
            {
                case 1:
                    rdoRank1.BackgroundImage = Properties.Resources.rank1_check;
                    m_structArticleInfo.iRank = 1;
                    break;
                case 2:
                    rdoRank2.BackgroundImage = Properties.Resources.rank2_check;
                    m_structArticleInfo.iRank = 2;
                    break;
                case 3:
                    rdoRank3.BackgroundImage = Properties.Resources.rank3_check;
                    m_structArticleInfo.iRank = 3;
                    break;
                case 4:
                    rdoRank4.BackgroundImage = Properties.Resources.rank4_check;
                    m_structArticleInfo.iRank = 4;
                    break;
                case 5:
                    rdoRank5.BackgroundImage = Properties.Resources.rank5_check;
                    m_structArticleInfo.iRank = 5;
                    break;
                // Any Tag outside 1 to 5 leaves all five buttons showing their normal image and
                // does not change iRank.
                default:
                    break;
            }
        }

        /// <summary>
        /// The hover image replaces the one from the form's resource file. After the first leave,
        /// the button shows close_normal instead of that designer image.
        /// </summary>
        private void btnClose_MouseHover(object sender, EventArgs e)
        {
            btnClose.BackgroundImage = Properties.Resources.close_over;
        }

        private void btnClose_MouseLeave(object sender, EventArgs e)
        {
            btnClose.BackgroundImage = Properties.Resources.close_normal;
        }

        /// <summary>
        /// Close is called first and Dispose follows. After this, the form and its browser control
        /// must not be used again.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
            this.Dispose();
        }

        private void btnSend_MouseHover(object sender, EventArgs e)
        {
        }

        private void btnSend_MouseLeave(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Chooses the thank-you text for the current UI culture, using the same LCID groups as
        /// ShowCorrespondingLCIDLanguage. For example, 3082 is in the Spanish group and returns
        /// THANKS_SPANISH, while any LCID not listed keeps the English text set before the switch.
        /// </summary>
        private string GetThanksString()
        {
            int iLCID = System.Globalization.CultureInfo.CurrentUICulture.LCID;
            // The English text is preset so that the empty default branch still returns a usable
            // string.
            string strThanks = Properties.Resources.THANKS_ENGLISH;
            switch (iLCID)
            {
                case 1036:
                case 2060:
                case 3084:
                case 4108:
                case 5132:
                case 6156:
                    strThanks = Properties.Resources.THANKS_FRENCH;
                    break;
                case 1031:
                case 2055:
                case 3079:
                case 4103:
                case 5127:
                    strThanks = Properties.Resources.THANKS_GERMAN;
                    break;
                case 1030:
                    strThanks = Properties.Resources.THANKS_DANISH;
                    break;
                case 1046:
                    strThanks = Properties.Resources.THANKS_PORTUGUESE_BRAZIL;
                    break;
                case 2070:
                    strThanks = Properties.Resources.THANKS_PORTUGUESE_PORTUGAL;
                    break;
                case 1041:
                    strThanks = Properties.Resources.THANKS_JAPANESE;
                    break;
                case 1034:
                case 2058:
                case 3082:
                case 4106:
                case 5130:
                case 6154:
                case 7178:
                case 9226:
                case 10250:
                case 11274:
                case 12298:
                case 13322:
                case 14346:
                case 15370:
                case 16394:
                case 17418:
                case 18442:
                case 19466:
                case 20490:
                case 21514:
                    strThanks = Properties.Resources.THANKS_SPANISH;
                    break;
                // Hebrew has its own case here, even though ArrangeControls includes 1037 in the
                // right-to-left group. This is why 1037 is missing from the Arabic list below.
                case 1037:
                    strThanks = Properties.Resources.THANKS_HEBREW;
                    break;
                case 1055:
                    strThanks = Properties.Resources.THANKS_TURKISH;
                    break;
                case 1063:
                    strThanks = Properties.Resources.THANKS_LITHUANIAN;
                    break;
                case 1038:
                    strThanks = Properties.Resources.THANKS_HUNGARIAN;
                    break;
                case 1050:
                    strThanks = Properties.Resources.THANKS_CROATIAN;
                    break;
                case 1032:
                    strThanks = Properties.Resources.THANKS_GREEK;
                    break;
                case 1062:
                    strThanks = Properties.Resources.THANKS_LATVIAN;
                    break;
                case 1045:
                    strThanks = Properties.Resources.THANKS_POLISH;
                    break;
                case 1035:
                    strThanks = Properties.Resources.THANKS_FINNISH;
                    break;
                // These are the same values ArrangeControls treats as right-to-left, minus 1037.
                // All of them share a single Arabic string.
                case 1025:
                case 2049:
                case 3073:
                case 4097:
                case 5121:
                case 6145:
                case 7169:
                case 8193:
                case 9217:
                case 10241:
                case 11265:
                case 12289:
                case 13313:
                case 14337:
                case 15361:
                case 16385:
                    strThanks = Properties.Resources.THANKS_ARABIC;
                    break;
                case 1026:
                    strThanks = Properties.Resources.THANKS_BULGARIAN;
                    break;
                case 1049:
                    strThanks = Properties.Resources.THANKS_RUSSIAN;
                    break;
                case 1044:
                    strThanks = Properties.Resources.THANKS_NORWEGIAN;
                    break;
                case 1054:
                    strThanks = Properties.Resources.THANKS_THAI;
                    break;
                case 1029:
                    strThanks = Properties.Resources.THANKS_CZECH;
                    break;
                case 1043:
                    strThanks = Properties.Resources.THANKS_DUTCH;
                    break;
                case 1051:
                    strThanks = Properties.Resources.THANKS_SLOVAK;
                    break;
                case 1061:
                    strThanks = Properties.Resources.THANKS_ESTONIAN;
                    break;
                case 1053:
                case 2077:
                    strThanks = Properties.Resources.THANKS_SWEDISH;
                    break;
                case 1040:
                case 2064:
                    strThanks = Properties.Resources.THANKS_ITALIAN;
                    break;
                case 1048:
                    strThanks = Properties.Resources.THANKS_ROMANIAN;
                    break;
                case 1042:
                    strThanks = Properties.Resources.THANKS_KOREAN;
                    break;
                case 1060:
                    strThanks = Properties.Resources.THANKS_SLOVENIAN;
                    break;
                case 1058:
                    strThanks = Properties.Resources.THANKS_UKRAINIAN;
                    break;
                case 2074:
                case 3098:
                case 6170:
                case 7194:
                    strThanks = Properties.Resources.THANKS_SERBIAN_LATIN;
                    break;
                case 1028:
                    strThanks = Properties.Resources.THANKS_CHINESE_TRADITIONAL;
                    break;
                case 2052:
                case 3076:
                case 4100:
                case 5124:
                    strThanks = Properties.Resources.THANKS_CHINESE_SIMPLIED;
                    break;
                default:
                    break;
            }

            return strThanks;
        }

        /// <summary>
        /// Sets the text of all four labels on every call, since each branch, including the
        /// default, assigns all four. lblHelpful and lblEULA have no designer text, so this method
        /// is their only source of text. Adding a language means adding a case here and in
        /// GetThanksString with the same LCIDs.
        /// </summary>
        private void ShowCorrespondingLCIDLanguage()
        {
            int iLCID = System.Globalization.CultureInfo.CurrentUICulture.LCID;
            switch (iLCID)
            {
                // Several LCIDs share one branch when they are regional variants that use the same
                // resource strings. For example, 1036 and 2060 both get the French texts.
                case 1036:
                case 2060:
                case 3084:
                case 4108:
                case 5132:
                case 6156:
                    lblHelpful.Text = Properties.Resources.HELPFUL_FRENCH;
                    lblEULA.Text = Properties.Resources.EULA_FRENCH;
                    lblUseful.Text = Properties.Resources.USEFUL_FRENCH;
                    lblVeryUseful.Text = Properties.Resources.VERYUSEFUL_FRENCH;
                    break;
                case 1031:
                case 2055:
                case 3079:
                case 4103:
                case 5127:
                    lblHelpful.Text = Properties.Resources.HELPFUL_GERMAN;
                    lblEULA.Text = Properties.Resources.EULA_GERMAN;
                    lblUseful.Text = Properties.Resources.USEFUL_GERMAN;
                    lblVeryUseful.Text = Properties.Resources.VERYUSEFUL_GERMAN;
                    break;
                case 1030:
                    lblHelpful.Text = Properties.Resources.HELPFUL_DANISH;
                    lblEULA.Text = Properties.Resources.EULA_DANISH;
                    lblUseful.Text = Properties.Resources.USEFUL_DANISH;
                    lblVeryUseful.Text = Properties.Resources.VERYUSEFUL_DANISH;
                    break;
                case 1046:
                    lblHelpful.Text = Properties.Resources.HELPFUL_PORTUGUESE_BRAZIL;
                    lblEULA.Text = Properties.Resources.EULA_PORTUGUESE_BRAZIL;
                    lblUseful.Text = Properties.Resources.USEFUL_PORTUGUESE_BRAZIL;
                    lblVeryUseful.Text = Properties.Resources.VERYUSEFUL_PORTUGUESE_BRAZIL;
                    break;
                case 2070:
                    lblHelpful.Text = Properties.Resources.HELPFUL_PORTUGUESE_PORTUGAL;
                    lblEULA.Text = Properties.Resources.EULA_PORTUGUESE_PORTUGAL;
                    lblUseful.Text = Properties.Resources.USEFUL_PORTUGUESE_PORTUGAL;
                    lblVeryUseful.Text = Properties.Resources.VERYUSEFUL_PORTUGUESE_PORTUGAL;
                    break;
                case 1041:
                    lblHelpful.Text = Properties.Resources.HELPFUL_JAPANESE;
                    lblEULA.Text = Properties.Resources.EULA_JAPANESE;
                    lblUseful.Text = Properties.Resources.USEFUL_JAPANESE;
                    lblVeryUseful.Text = Properties.Resources.VERYUSEFUL_JAPANESE;
                    break;
                case 1034:
                case 2058:
                case 3082:
                case 4106:
                case 5130:
                case 6154:
                case 7178:
                case 9226:
                case 10250:
                case 11274:
                case 12298:
                case 13322:
                case 14346:
                case 15370:
                case 16394:
                case 17418:
                case 18442:
                case 19466:
                case 20490:
                case 21514:
                    lblHelpful.Text = Properties.Resources.HELPFUL_SPANISH;
                    lblEULA.Text = Properties.Resources.EULA_SPANISH;
                    lblUseful.Text = Properties.Resources.USEFUL_SPANISH;
                    lblVeryUseful.Text = Properties.Resources.VERYUSEFUL_SPANISH;
                    break;
                case 1037:
                    lblHelpful.Text = Properties.Resources.HELPFUL_HEBREW;
                    lblEULA.Text = Properties.Resources.EULA_HEBREW;
                    lblUseful.Text = Properties.Resources.USEFUL_HEBREW;
                    lblVeryUseful.Text = Properties.Resources.VERYUSEFUL_HEBREW;
                    break;
                case 1055:
                    lblHelpful.Text = Properties.Resources.HELPFUL_TURKISH;
                    lblEULA.Text = Properties.Resources.EULA_TURKISH;
                    lblUseful.Text = Properties.Resources.USEFUL_TURKISH;
                    lblVeryUseful.Text = Properties.Resources.VERYUSEFUL_TURKISH;
                    break;
                case 1063:
                    lblHelpful.Text = Properties.Resources.HELPFUL_LITHUANIAN;
                    lblEULA.Text = Properties.Resources.EULA_LITHUANIAN;
                    lblUseful.Text = Properties.Resources.USEFUL_LITHUANIAN;
                    lblVeryUseful.Text = Properties.Resources.VERYUSEFUL_LITHUANIAN;
                    break;
                case 1038:
                    lblHelpful.Text = Properties.Resources.HELPFUL_HUNGARIAN;
                    lblEULA.Text = Properties.Resources.EULA_HUNGARIAN;
                    lblUseful.Text = Properties.Resources.USEFUL_HUNGARIAN;
                    lblVeryUseful.Text = Properties.Resources.VERYUSEFUL_HUNGARIAN;
                    break;
                case 1050:
                    lblHelpful.Text = Properties.Resources.HELPFUL_CROATIAN;
                    lblEULA.Text = Properties.Resources.EULA_CROATIAN;
                    lblUseful.Text = Properties.Resources.USEFUL_CROATIAN;
                    lblVeryUseful.Text = Properties.Resources.VERYUSEFUL_CROATIAN;
                    break;
                case 1032:
                    lblHelpful.Text = Properties.Resources.HELPFUL_GREEK;
                    lblEULA.Text = Properties.Resources.EULA_GREEK;
                    lblUseful.Text = Properties.Resources.USEFUL_GREEK;
                    lblVeryUseful.Text = Properties.Resources.VERYUSEFUL_GREEK;
                    break;
                case 1062:
                    lblHelpful.Text = Properties.Resources.HELPFUL_LATVIAN;
                    lblEULA.Text = Properties.Resources.EULA_LATVIAN;
                    lblUseful.Text = Properties.Resources.USEFUL_LATVIAN;
                    lblVeryUseful.Text = Properties.Resources.VERYUSEFUL_LATVIAN;
                    break;
                case 1045:
                    lblHelpful.Text = Properties.Resources.HELPFUL_POLISH;
                    lblEULA.Text = Properties.Resources.EULA_POLISH;
                    lblUseful.Text = Properties.Resources.USEFUL_POLISH;
                    lblVeryUseful.Text = Properties.Resources.VERYUSEFUL_POLISH;
                    break;
                case 1035:
                    lblHelpful.Text = Properties.Resources.HELPFUL_FINNISH;
                    lblEULA.Text = Properties.Resources.EULA_FINNISH;
                    lblUseful.Text = Properties.Resources.USEFUL_FINNISH;
                    lblVeryUseful.Text = Properties.Resources.VERYUSEFUL_FINNISH;
                    break;
                case 1025:
                case 2049:
                case 3073:
                case 4097:
                case 5121:
                case 6145:
                case 7169:
                case 8193:
                case 9217:
                case 10241:
                case 11265:
                case 12289:
                case 13313:
                case 14337:
                case 15361:
                case 16385:
                    lblHelpful.Text = Properties.Resources.HELPFUL_ARABIC;
                    lblEULA.Text = Properties.Resources.EULA_ARABIC;
                    lblUseful.Text = Properties.Resources.USEFUL_ARABIC;
                    lblVeryUseful.Text = Properties.Resources.VERYUSEFUL_ARABIC;
                    break;
                case 1026:
                    lblHelpful.Text = Properties.Resources.HELPFUL_BULGARIAN;
                    lblEULA.Text = Properties.Resources.EULA_BULGARIAN;
                    lblUseful.Text = Properties.Resources.USEFUL_BULGARIAN;
                    lblVeryUseful.Text = Properties.Resources.VERYUSEFUL_BULGARIAN;
                    break;
                case 1049:
                    lblHelpful.Text = Properties.Resources.HELPFUL_RUSSIAN;
                    lblEULA.Text = Properties.Resources.EULA_RUSSIAN;
                    lblUseful.Text = Properties.Resources.USEFUL_RUSSIAN;
                    lblVeryUseful.Text = Properties.Resources.VERYUSEFUL_RUSSIAN;
                    break;
                case 1044:
                    lblHelpful.Text = Properties.Resources.HELPFUL_NORWEGIAN;
                    lblEULA.Text = Properties.Resources.EULA_NORWEGIAN;
                    lblUseful.Text = Properties.Resources.USEFUL_NORWEGIAN;
                    lblVeryUseful.Text = Properties.Resources.VERYUSEFUL_NORWEGIAN;
                    break;
                case 1054:
                    lblHelpful.Text = Properties.Resources.HELPFUL_THAI;
                    lblEULA.Text = Properties.Resources.EULA_THAI;
                    lblUseful.Text = Properties.Resources.USEFUL_THAI;
                    lblVeryUseful.Text = Properties.Resources.VERYUSEFUL_THAI;
                    break;
                case 1029:
                    lblHelpful.Text = Properties.Resources.HELPFUL_CZECH;
                    lblEULA.Text = Properties.Resources.EULA_CZECH;
                    lblUseful.Text = Properties.Resources.USEFUL_CZECH;
                    lblVeryUseful.Text = Properties.Resources.VERYUSEFUL_CZECH;
                    break;
                case 1043:
                    lblHelpful.Text = Properties.Resources.HELPFUL_DUTCH;
                    lblEULA.Text = Properties.Resources.EULA_DUTCH;
                    lblUseful.Text = Properties.Resources.USEFUL_DUTCH;
                    lblVeryUseful.Text = Properties.Resources.VERYUSEFUL_DUTCH;
                    break;
                case 1051:
                    lblHelpful.Text = Properties.Resources.HELPFUL_SLOVAK;
                    lblEULA.Text = Properties.Resources.EULA_SLOVAK;
                    lblUseful.Text = Properties.Resources.USEFUL_SLOVAK;
                    lblVeryUseful.Text = Properties.Resources.VERYUSEFUL_SLOVAK;
                    break;
                case 1061:
                    lblHelpful.Text = Properties.Resources.HELPFUL_ESTONIAN;
                    lblEULA.Text = Properties.Resources.EULA_ESTONIAN;
                    lblUseful.Text = Properties.Resources.USEFUL_ESTONIAN;
                    lblVeryUseful.Text = Properties.Resources.VERYUSEFUL_ESTONIAN;
                    break;
                case 1053:
                case 2077:
                    lblHelpful.Text = Properties.Resources.HELPFUL_SWEDISH;
                    lblEULA.Text = Properties.Resources.EULA_SWEDISH;
                    lblUseful.Text = Properties.Resources.USEFUL_SWEDISH;
                    lblVeryUseful.Text = Properties.Resources.VERYUSEFUL_SWEDISH;
                    break;
                case 1040:
                case 2064:
                    lblHelpful.Text = Properties.Resources.HELPFUL_ITALIAN;
                    lblEULA.Text = Properties.Resources.EULA_ITALIAN;
                    lblUseful.Text = Properties.Resources.USEFUL_ITALIAN;
                    lblVeryUseful.Text = Properties.Resources.VERYUSEFUL_ITALIAN;
                    break;
                case 1048:
                    lblHelpful.Text = Properties.Resources.HELPFUL_ROMANIAN;
                    lblEULA.Text = Properties.Resources.EULA_ROMANIAN;
                    lblUseful.Text = Properties.Resources.USEFUL_ROMANIAN;
                    lblVeryUseful.Text = Properties.Resources.VERYUSEFUL_ROMANIAN;
                    break;
                case 1042:
                    lblHelpful.Text = Properties.Resources.HELPFUL_KOREAN;
                    lblEULA.Text = Properties.Resources.EULA_KOREAN;
                    lblUseful.Text = Properties.Resources.USEFUL_KOREAN;
                    lblVeryUseful.Text = Properties.Resources.VERYUSEFUL_KOREAN;
                    break;
                case 1060:
                    lblHelpful.Text = Properties.Resources.HELPFUL_SLOVENIAN;
                    lblEULA.Text = Properties.Resources.EULA_SLOVENIAN;
                    lblUseful.Text = Properties.Resources.USEFUL_SLOVENIAN;
                    lblVeryUseful.Text = Properties.Resources.VERYUSEFUL_SLOVENIAN;
                    break;
                case 1058:
                    lblHelpful.Text = Properties.Resources.HELPFUL_UKRAINIAN;
                    lblEULA.Text = Properties.Resources.EULA_UKRAINIAN;
                    lblUseful.Text = Properties.Resources.USEFUL_UKRAINIAN;
                    lblVeryUseful.Text = Properties.Resources.VERYUSEFUL_UKRAINIAN;
                    break;
                case 2074:
                case 3098:
                case 6170:
                case 7194:
                    lblHelpful.Text = Properties.Resources.HELPFUL_SERBIAN_LATIN;
                    lblEULA.Text = Properties.Resources.EULA_SERBIAN_LATIN;
                    lblUseful.Text = Properties.Resources.USEFUL_SERBIAN_LATIN;
                    lblVeryUseful.Text = Properties.Resources.VERYUSEFUL_SERBIAN_LATIN;
                    break;
                case 1028:
                    lblHelpful.Text = Properties.Resources.HELPFUL_CHINESE_TRADITIONAL;
                    lblEULA.Text = Properties.Resources.EULA_CHINESE_TRADITIONAL;
                    lblUseful.Text = Properties.Resources.USEFUL_CHINESE_TRADITIONAL;
                    lblVeryUseful.Text = Properties.Resources.VERYUSEFUL_CHINESE_TRADITIONAL;
                    break;
                case 2052:
                case 3076:
                case 4100:
                case 5124:
                    lblHelpful.Text = Properties.Resources.HELPFUL_CHINESE_SIMPLIED;
                    lblEULA.Text = Properties.Resources.EULA_CHINESE_SIMPLIED;
                    lblUseful.Text = Properties.Resources.USEFUL_CHINESE_SIMPLIED;
                    lblVeryUseful.Text = Properties.Resources.VERYUSEFUL_CHINESE_SIMPLIED;
                    break;
                // The English default also replaces the designer's "Useful" and "Very Useful"
                // texts, so those texts never show in the running form.
                default:
                    lblHelpful.Text = Properties.Resources.HELPFUL_ENGLISH;
                    lblEULA.Text = Properties.Resources.EULA_ENGLISH;
                    lblUseful.Text = Properties.Resources.USEFUL_ENGLISH;
                    lblVeryUseful.Text = Properties.Resources.VERYUSEFUL_ENGLISH;
                    break;
            }
        }

        private void btnSend_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Lets the user move the frameless form (FormBorderStyle.None) by dragging any part of its
        /// background that is not covered by a control.
        /// </summary>
        private void frmShowWebPage_MouseDown(object sender, MouseEventArgs e)
        {
            // Only a single left-button press starts the move. Double clicks and other buttons are
            // ignored.
            if (e.Button == MouseButtons.Left && e.Clicks == 1)
            {
                ReleaseCapture();
                // The press is sent to this window's own handle with the caption hit-test code, so
                // Windows runs its usual title-bar move loop.
                SendMessage(this.Handle, WM_NCLBUTTONDOWN, HT_CAPTION, 0);
            }
        }

        /// <summary>
        /// Runs once the form is about to be shown. It lays the controls out first, then sets the
        /// text, then wires the rating handlers, and starts the page load last.
        /// </summary>
        private void frmShowWebPage_Load(object sender, EventArgs e)
        {
            ArrangeControls();

            ShowCorrespondingLCIDLanguage();

            // These handlers are attached here, not in InitializeComponent. A rating click only
            // updates iRank once Load has run.
            this.rdoRank1.Click += new System.EventHandler(this.RadioRank_ClickHandler);
            this.rdoRank2.Click += new System.EventHandler(this.RadioRank_ClickHandler);
            this.rdoRank3.Click += new System.EventHandler(this.RadioRank_ClickHandler);
            this.rdoRank4.Click += new System.EventHandler(this.RadioRank_ClickHandler);
            this.rdoRank5.Click += new System.EventHandler(this.RadioRank_ClickHandler);
            // This replaces the page the designer assigned to wbPage.Url. Script errors on the
            // loaded page stay hidden because the designer sets ScriptErrorsSuppressed.
            wbPage.Navigate(m_structArticleInfo.strArticleLink);
        }

        /// <summary>
        /// Click handler for the letter picture. It does the send, while btnSend at nearly the same
        /// spot stays hidden.
        /// </summary>
        private void picSend_Click(object sender, EventArgs e)
        {
            // The insert runs before the message box. SendFeedback catches its own exceptions, so
            // the thank-you message appears whether or not the row was stored. Each click inserts
            // one more row.
            SendFeedback();

            // The message box is modal and owned by no window. The next line runs only after the
            // user dismisses it.
            MessageBox.Show(GetThanksString(), "PELRAVEL Troubleshooting", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            // Puts the letter image back after the message box closes. It is the same image the
            // designer gave picSend.
            picSend.Image = Properties.Resources.letter;
        }

        /// <summary>
        /// Stores the article and its rating as one row of tbFeedback, where MainWindow.SearchPELRAVEL
        /// finds it for later searches of the keyword in the same UI language.
        /// </summary>
        private void SendFeedback()
        {
            // Any exception from the config lookup, the connection, or the insert is caught here
            // and dropped. Callers get no sign of whether a row was written.
            try
            {
                // ConfigurationManager returns null for a missing "Feedback" entry. Reading
                // ConnectionString from null then throws, and the catch below takes it, so nothing
                // is inserted.
                string connectionString = ConfigurationManager.ConnectionStrings["Feedback"].ConnectionString;
                // A new connection is created on every call, and nothing is kept open between
                // sends.
                MySqlConnection connection = new MySqlConnection(connectionString);
                connection.Open();

                MySqlCommand myCommand = connection.CreateCommand();
                // Rank and LocalTime are backtick-quoted so that MySQL reads them as column names,
                // not keywords. The ten columns and the ten parameters must stay in the same
                // order.
                myCommand.CommandText = "insert into tbFeedback (Keyword,ArticleLink,SearchEngineID,Title,IP,`Rank`,`LocalTime`,UTCTime,CountryID,LanguageID) "
                                      + "values (@Keyword,@ArticleLink,@SearchEngineID,@Title,@IP,@Rank,@LocalTime,@UTCTime,@CountryID,@LanguageID)";
                // Every value is bound as a parameter, so the keyword, title and link text are
                // never spliced into the SQL string.
                myCommand.Parameters.AddWithValue("@Keyword", m_structArticleInfo.strKeyword);
                myCommand.Parameters.AddWithValue("@ArticleLink", m_structArticleInfo.strArticleLink);
                myCommand.Parameters.AddWithValue("@SearchEngineID", m_structArticleInfo.iSearchEngineID);
                myCommand.Parameters.AddWithValue("@Title", m_structArticleInfo.strTitle);
                myCommand.Parameters.AddWithValue("@IP", m_structArticleInfo.strIP);
                // The rank sent is the last one clicked. Until the user clicks a rating, it is
                // whatever value the caller passed in, even though the designer shows rdoRank1 as
                // checked.
                myCommand.Parameters.AddWithValue("@Rank", m_structArticleInfo.iRank);
                myCommand.Parameters.AddWithValue("@LocalTime", m_structArticleInfo.strLocalTime);
                myCommand.Parameters.AddWithValue("@UTCTime", m_structArticleInfo.strUTCTime);
                myCommand.Parameters.AddWithValue("@CountryID", m_structArticleInfo.strCountryID);
                // The LCID stored in the record goes into LanguageID. This column, not the form's
                // current culture, is what ties the row to a language.
                myCommand.Parameters.AddWithValue("@LanguageID", m_structArticleInfo.strLCID);
                // One call inserts exactly one row.
                myCommand.ExecuteNonQuery();
                connection.Close();
            }
            catch (Exception)
            {
            }
        }
    }
}
