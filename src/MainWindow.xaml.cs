/*
 * Runs a search window that looks up the user's keyword in a MySQL feedback table and then in
 * either Google or the Bing XML API, and shows the merged hits as clickable links. Google hits are
 * parsed out of the raw HTML result page. A click on the search button or Enter calls
 * StartToSearch, which copies the keyword and engine choice into static fields and runs SearchALL
 * on a new thread. That thread fills the static m_dtSearchResult table, then queues
 * ShowSearchResult on the dispatcher to build the list items. The static m_bSearching flag is
 * raised before the thread starts and cleared by SearchALL, and both entry points ignore input
 * while it is set; clicking a link packs its details into an ArticleInfo and opens a modal
 * frmShowWebPage with it.
 */
using System.Windows;
using System.Windows.Input;
using System.Windows.Media.Effects;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Web;
using System;
using System.IO;
using System.Data;
using System.Net;
using System.Xml;
using System.Globalization;
using System.Windows.Media;
using System.Threading;
using System.Windows.Threading;
using MySql.Data.MySqlClient;
using System.ComponentModel; // for cancelEventArg
using System.Windows.Media.Animation; // for storyboard

namespace DrateZa
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    /// 
    public partial class MainWindow : Window
    {
        #region Static Variable Declaration

        public delegate void UpdateShowSearchResultCallback(string strFunctionName);

        //Searching flag
        static bool m_bSearching = false;

        //UI language code ID
        static string m_strLCID = "";
        /// <summary>
        /// Culture name such as "fr-FR"; it is empty for the invariant culture, and then
        /// GetGoogleSearchString leaves out the hl parameter.
        /// </summary>
        static string m_strLCIDName = "";

        //Record the color of the lstbox item, for mouse enter/leave event
        static Brush m_lstItemBrush;

        //Search google domain list
        static string[,] m_strGoogleDomains = new string[,] { 
                {"Unknown1","http://www.google.ac/" },
                {"Unknown2","http://www.google.ad/" },
                {"Unknown3","http://www.google.com.ag/" },
                {"Unknown4","http://www.google.com.ai/" },
                {"Unknown5","http://www.google.it.ao/" },
                {"Unknown6","http://www.google.as/" },
                {"5121","http://www.google.ae/" },
                {"15361","http://www.google.ae/" },
                {"3073","http://www.google.ae/" },
                {"2049","http://www.google.ae/" },
                {"11265","http://www.google.ae/" },
                {"13313","http://www.google.ae/" },
                {"12289","http://www.google.ae/" },
                {"4097","http://www.google.ae/" },
                {"6145","http://www.google.ae/" },
                {"8193","http://www.google.ae/" },
                {"16385","http://www.google.ae/" },
                {"1025","http://www.google.ae/" },
                {"10241","http://www.google.ae/" },
                {"7169","http://www.google.ae/" },
                {"14337","http://www.google.ae/" },
                {"9217","http://www.google.ae/" },
                {"1164","http://www.google.com.af/" },
                {"1067","http://www.google.am/" },
                {"11274","http://www.google.com.ar/" },
                {"3079","http://www.google.at/" },
                {"3081","http://www.google.com.au/" },
                {"2092","http://www.google.az/" },
                {"1068","http://www.google.az/" },
                {"1025","http://www.google.com.sa/" },
                {"1026","http://www.google.bg/" },
                {"1027","http://www.google.es/" },
                {"1028","http://www.google.com.tw/" },
                {"1029","http://www.google.cz/" },
                {"1030","http://www.google.dk/" },
                {"1031","http://www.google.de/" },
                {"1032","http://www.google.gr/" },
                {"1033","http://www.google.us/" },
                {"1034","http://www.google.es/" },
                {"1035","http://www.google.fi/" },
                {"1036","http://www.google.fr/" },
                {"1037","http://www.google.co.il/" },
                {"1038","http://www.google.hu/" },
                {"1039","http://www.google.is/" },
                {"1040","http://www.google.it/" },
                {"1041","http://www.google.co.jp/" },
                {"1042","http://www.google.co.kr/" },
                {"1043","http://www.google.nl/" },
                {"1044","http://www.google.no/" },
                {"1045","http://www.google.pl/" },
                {"1046","http://www.google.com.br/" },
                {"1047","http://www.google.ch/" },
                {"1048","http://www.google.ro/" },
                {"1049","http://www.google.ru/" },
                {"1050","http://www.google.hr/" },
                {"1051","http://www.google.sk/" },
                {"1053","http://www.google.se/" },
                {"1054","http://www.google.co.th/" },
                {"1055","http://www.google.com.tr/" },
                {"1056","http://www.google.com.pk/" },
                {"1057","http://www.google.co.id/" },
                {"1058","http://www.google.com.ua/" },
                {"1059","http://www.google.com.by/" },
                {"1060","http://www.google.si/" },
                {"1061","http://www.google.ee/" },
                {"1062","http://www.google.lv/" },
                {"1063","http://www.google.lt/" },
                {"1064","http://www.google.com.tj/" },
                {"1066","http://www.google.com.vn/" },
                {"1069","http://www.google.es/" },
                {"1070","http://www.google.de/" },
                {"1071","http://www.google.mk/" },
                {"1074","http://www.google.co.za/" },
                {"1076","http://www.google.co.za/" },
                {"1077","http://www.google.co.za/" },
                {"1078","http://www.google.co.za/" },
                {"1079","http://www.google.ge/" },
                {"1081","http://www.google.co.in/" },
                {"1082","http://www.google.com.mt/" },
                {"1083","http://www.google.no/" },
                {"1086","http://www.google.com.my/" },
                {"1087","http://www.google.kz/" },
                {"1088","http://www.google.kg/" },
                {"1089","http://www.google.co.ke/" },
                {"1090","http://www.google.tm/" },
                {"1091","http://www.google.co.uz/" },
                {"1092","http://www.google.ru/" },
                {"1094","http://www.google.co.in/" },
                {"1095","http://www.google.co.in/" },
                {"1096","http://www.google.co.in/" },
                {"1097","http://www.google.co.in/" },
                {"1098","http://www.google.co.in/" },
                {"1099","http://www.google.co.in/" },
                {"1100","http://www.google.co.in/" },
                {"1101","http://www.google.co.in/" },
                {"1102","http://www.google.co.in/" },
                {"1103","http://www.google.co.in/" },
                {"1104","http://www.google.mn/" },
                {"1105","http://www.google.cn/" },
                {"1107","http://www.google.com.kh/" },
                {"1108","http://www.google.la/" },
                {"1110","http://www.google.es/" },
                {"1111","http://www.google.co.in/" },
                {"1115","http://www.google.lk/" },
                {"1118","http://www.google.com.et/" },
                {"1121","http://www.google.com.np/" },
                {"1122","http://www.google.nl/" },
                {"1124","http://www.google.com.ph/" },
                {"1125","http://www.google.mv/" },
                {"1128","http://www.google.com.ng/" },
                {"1130","http://www.google.com.ng/" },
                {"1131","http://www.google.com.bo/" },
                {"1132","http://www.google.co.za/" },
                {"1133","http://www.google.ru/" },
                {"1134","http://www.google.lu/" },
                {"1135","http://www.google.gl/" },
                {"1136","http://www.google.com.ng/" },
                {"1144","http://www.google.cn/" },
                {"1146","http://www.google.cl/" },
                {"1148","http://www.google.ca/" },
                {"1150","http://www.google.fr/" },
                {"1152","http://www.google.cn/" },
                {"1153","http://www.google.co.nz/" },
                {"1154","http://www.google.fr/" },
                {"1155","http://www.google.fr/" },
                {"1156","http://www.google.fr/" },
                {"1157","http://www.google.ru/" },
                {"1158","http://www.google.com.gt/" },
                {"1159","http://www.google.rw/" },
                {"1160","http://www.google.sn/" },
                {"2052","http://www.google.cn/" },
                {"2055","http://www.google.ch/" },
                {"2058","http://www.google.com.mx/" },
                {"2060","http://www.google.be/" },
                {"2064","http://www.google.ch/" },
                {"2067","http://www.google.be/" },
                {"2068","http://www.google.no/" },
                {"2070","http://www.google.pt/" },
                {"2077","http://www.google.fi/" },
                {"2094","http://www.google.de/" },
                {"2107","http://www.google.se/" },
                {"2108","http://www.google.ie/" },
                {"2110","http://www.google.com.bn/" },
                {"2115","http://www.google.co.uz/" },
                {"2128","http://www.google.mn/" },
                {"2143","http://www.google.dz/" },
                {"2155","http://www.google.com.ec/" },
                {"3073","http://www.google.com.eg/" },
                {"3076","http://www.google.com.hk/" },
                {"3082","http://www.google.es/" },
                {"3084","http://www.google.ca/" },
                {"3131","http://www.google.fi/" },
                {"3179","http://www.google.com.pe/" },
                {"4097","http://www.google.com.ly/" },
                {"4100","http://www.google.com.sg/" },
                {"4103","http://www.google.lu/" },
                {"4105","http://www.google.ca/" },
                {"4106","http://www.google.com.gt/" },
                {"4108","http://www.google.ch/" },
                {"4122","http://www.google.ba/" },
                {"4155","http://www.google.no/" },
                {"5121","http://www.google.dz/" },
                {"5127","http://www.google.li/" },
                {"5129","http://www.google.co.nz/" },
                {"5130","http://www.google.co.cr/" },
                {"5132","http://www.google.lu/" },
                {"5146","http://www.google.ba/" },
                {"5179","http://www.google.se/" },
                {"6145","http://www.google.co.ma/" },
                {"6153","http://www.google.ie/" },
                {"6154","http://www.google.com.pa/" },
                {"6170","http://www.google.ba/" },
                {"6203","http://www.google.no/" },
                {"7177","http://www.google.co.za/" },
                {"7178","http://www.google.com.do/" },
                {"7194","http://www.google.ba/" },
                {"7227","http://www.google.se/" },
                {"8193","http://www.google.com/" },
                {"8193","http://www.google.com.om/" },
                {"8201","http://www.google.com.jm/" },
                {"8202","http://www.google.co.ve/" },
                {"8218","http://www.google.ba/" },
                {"8251","http://www.google.fi/" },
                {"9226","http://www.google.com.co/" },
                {"9275","http://www.google.fi/" },
                {"10249","http://www.google.com.bz/" },
                {"10250","http://www.google.com.pe/" },
                {"11265","http://www.google.jo/" },
                {"11273","http://www.google.tt/" },
                {"12289","http://www.google.com.lb/" },
                {"12297","http://www.google.co.zw/" },
                {"12298","http://www.google.com.ec/" },
                {"13313","http://www.google.com.kw/" },
                {"13321","http://www.google.com.ph/" },
                {"13322","http://www.google.cl/" },
                {"14346","http://www.google.com.uy/" },
                {"15361","http://www.google.com.bh/" },
                {"15370","http://www.google.com.py/" },
                {"16385","http://www.google.com.qa/" },
                {"16393","http://www.google.co.in/" },
                {"16394","http://www.google.com.bo/" },
                {"17417","http://www.google.com.my/" },
                {"17418","http://www.google.com.sv/" },
                {"18441","http://www.google.com.sg/" },
                {"18442","http://www.google.hn/" },
                {"19466","http://www.google.com.ni/" },
                {"20490","http://www.google.com.pr/" },
                {"21514","http://www.google.us/" },
                {"NotFound","http://www.google.com/"}
            };

        //Search result
        static DataTable m_dtSearchResult = new DataTable();

        //Search keyword
        static string m_strKeyword;

        //Search engine id
        static int m_iSearchEngineID = 0;

        //Google search domain string
        static string m_strGoogleDomain;

        //Bing
        static string m_strAPPID = "YOUR_BING_APP_ID";

        //Article Info
        static ArticleInfo m_structArticleInfo;

        //Search completed pages buffer
        static frmShowWebPage m_frmPage;
        #endregion

        #region Member Variable Declaration
        /// <summary>
        /// Stays true until the text box is first clicked or typed in; while it is true,
        /// StartToSearch treats the box content as hint text and only clears it.
        /// </summary>
        bool bFirstClick = true;
        #endregion

        public MainWindow()
        {
            InitializeComponent();

            //Initialize the languate id
            m_strLCID = System.Globalization.CultureInfo.CurrentUICulture.LCID.ToString();
            // The culture name set here is what GetGoogleSearchString sends as hl. The LCID number
            // read just above, as a string, is the lookup key for the Google domain table and the
            // LanguageID filter in SearchPELRAVEL.
            m_strLCIDName = System.Globalization.CultureInfo.CurrentUICulture.Name;

            //Initialize Search Result Table
            m_dtSearchResult.Columns.Add("Title");
            m_dtSearchResult.Columns.Add("URL");
            m_dtSearchResult.Columns.Add("Description");
            // URL is the primary key, so the engine parsers can test for an existing hit with
            // Rows.Find(url). Adding a second row with the same URL throws a ConstraintException,
            // which each adder swallows, so the first source to add a URL keeps it. The columns go
            // into a static table, so this constructor can run only once per process: adding
            // "Title" a second time throws a DuplicateNameException.
            m_dtSearchResult.PrimaryKey = new DataColumn[] { m_dtSearchResult.Columns["URL"] };
            //Initialize
            m_strGoogleDomain = GetGoogleDomain(m_strLCID);
        }

        /// <summary>
        /// Scans the table rows in order and returns the URL of the first row whose key equals
        /// strLCID exactly. Keys repeat, and only the earliest row counts: for "3073" the google.ae
        /// row wins over the later google.com.eg row. When nothing matches, the loop ends with i
        /// equal to the row count, and i - 1 selects the last row, the NotFound fallback, so that
        /// row must stay last. Each URL ends with "/", which lets GetGoogleSearchString append
        /// "search?" directly.
        /// </summary>
        private string GetGoogleDomain(string strLCID)
        {
            string strResult = "";
            int i = 0;
            int dim = m_strGoogleDomains.GetLength(0);
            for (i = 0; i < dim; i++)
            {
                if (m_strGoogleDomains[i, 0] == strLCID)
                {
                    break;
                }
            }
            if (i < dim)
            {
                strResult = m_strGoogleDomains[i, 1];
            }
            else
            {
                strResult = m_strGoogleDomains[i - 1, 1];
            }

            return strResult;
        }

        /// <summary>
        /// Reads matches for the current keyword from tbFeedback in the MySQL database named by the
        /// "Feedback" connection string, keeping only rows whose LanguageID equals the UI LCID
        /// string. SearchALL runs it first, so its rows take precedence over engine hits with the
        /// same URL. Any failure is swallowed and adds no rows, including a missing connection
        /// string, which throws on the null entry.
        /// </summary>
        private static void SearchPELRAVEL()
        {
            try
            {
                string connectionString = System.Configuration.ConfigurationManager.ConnectionStrings["Feedback"].ConnectionString;
                MySqlConnection connection = new MySqlConnection(connectionString);
                connection.Open();

                MySqlCommand myCommand = connection.CreateCommand();
                // The keyword travels as a parameter and is wrapped in % by CONCAT on the server,
                // so it matches anywhere in the Keyword column: for "car" the pattern is %car%. A
                // % or _ inside the keyword still acts as a LIKE wildcard.
                myCommand.CommandText = "select Title,ArticleLink from tbFeedback where Keyword like CONCAT('%', @Keyword, '%') and LanguageID=@LanguageID";
                myCommand.Parameters.AddWithValue("@Keyword", m_strKeyword);
                myCommand.Parameters.AddWithValue("@LanguageID", m_strLCID);
                MySqlDataReader myReader = myCommand.ExecuteReader();
                while (myReader.Read())
                {
                    DataRow dr = m_dtSearchResult.NewRow();
                    dr["Title"] = myReader.GetValue(0).ToString();
                    dr["URL"] = myReader.GetValue(1).ToString();
                    // The query returns no description, so the article link fills both URL and
                    // Description.
                    dr["Description"] = myReader.GetValue(1).ToString();
                    try
                    {
                        // A second row with the same link breaks the URL primary key and throws;
                        // the catch drops that row, and the rest of the reader is still processed.
                        m_dtSearchResult.Rows.Add(dr);
                    }
                    catch (Exception)
                    {
                    }
                }
                connection.Close();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Body of the worker thread. It does nothing unless StartToSearch has set m_bSearching,
        /// and otherwise queries the database and then one engine, chosen by the combo index
        /// captured on the UI thread. Index 1 means Google and 0 means Bing; any other index leaves
        /// only the database rows.
        /// </summary>
        private static void SearchALL()
        {
            try
            {
                if (m_bSearching)
                {
                    SearchPELRAVEL();

                    //Search depends on search engine option
                    if (m_iSearchEngineID == 1)
                    {
                        SearchGoogle();
                    }
                    else if (m_iSearchEngineID == 0)
                    {
                        SearchMSBing();
                    }
                    // The flag is cleared here, before ShowSearchResult is queued, which lets
                    // Enter and the search button start the next search.
                    m_bSearching = false;
                }
            }
            catch (Exception)
            {
                // An exception from either engine ends up here, such as an HTTP error or a Bing
                // response of unexpected shape. Rows added before the failure stay in the table
                // and are still shown, and the flag is cleared so that a new search can start.
                MessageBox.Show("Some exception happened, please contact application vendor.", "", MessageBoxButton.OK, MessageBoxImage.Warning);
                m_bSearching = false;
            }
        }

        /// <summary>
        /// While bFirstClick is still true the box holds hint text, so a search request only clears
        /// it and starts nothing. Otherwise it resets the error text and the list, then copies the
        /// keyword and engine index into statics on the UI thread, because the worker may not read
        /// controls. Finally it starts a new thread that runs the search and hands the list box to
        /// ShowSearchResult through the dispatcher.
        /// </summary>
        private void StartToSearch()
        {
            try
            {
                if (bFirstClick == true)
                {
                    this.InputTextBox.Clear();
                }
                else
                {
                    this.txtErrorMsg.Text = "";
                    this.txtErrorMsg.Visibility = Visibility.Hidden;

                    this.lstLink.Items.Clear();
                    this.lstLink.Visibility = System.Windows.Visibility.Visible;

                    m_strKeyword = InputTextBox.Text;
                    m_iSearchEngineID = cboSearchCombo.SelectedIndex;

                    // The table is cleared and m_bSearching is raised before the thread starts.
                    // This way SearchALL sees the flag, and the handlers refuse a second search in
                    // the meantime.
                    m_dtSearchResult.Clear();
                    m_bSearching = true;

                    ThreadStart ts = delegate()
                    {
                        SearchALL();

                        // ShowSearchResult creates WPF elements, so it must run on the dispatcher
                        // thread; the worker only queues it, with lstLink as its argument.
                        DispatcherOperation dispOp = this.Dispatcher.BeginInvoke(DispatcherPriority.Normal, new System.Action<System.Windows.Controls.ListBox>(ShowSearchResult), this.lstLink);
                        DispatcherOperationStatus dispStatus = dispOp.Status;
                        // The worker then waits in one-second steps until the queued call has
                        // completed. It leaves early only if the dispatcher aborts the operation.
                        while (dispStatus != DispatcherOperationStatus.Completed)
                        {
                            dispStatus = dispOp.Wait(TimeSpan.FromMilliseconds(1000));
                            if (dispStatus == DispatcherOperationStatus.Aborted)
                            {
                                break;
                            }
                        }
                    };
                    //Create a new thread to search
                    new Thread(ts).Start();
                }
            }
            catch (Exception e)
            {
                // Only exceptions raised on the UI thread while preparing the search reach this
                // handler; failures inside the worker are handled in SearchALL.
                System.Windows.MessageBox.Show(e.Message);
            }
        }

        /// <summary>
        /// Search button handler; it is ignored while a previous search is still running.
        /// </summary>
        private void Rectangle_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (m_bSearching == true)
            {
                return;
            }
            StartToSearch();
        }

        /// <summary>
        /// Runs on the dispatcher after the worker has filled m_dtSearchResult, and appends one
        /// bold, non-focusable ListBoxItem per row, each holding a Hyperlink inside a TextBlock.
        /// Titles are restored by turning %27 back into an apostrophe and then HTML-decoding, so
        /// "Tom&amp;#39;s" becomes "Tom's". A row whose decoded URL does not parse as an absolute
        /// Uri throws and is skipped by the empty catch, so the list can hold fewer items than the
        /// table.
        /// </summary>
        static void ShowSearchResult(System.Windows.Controls.ListBox lstResult)
        {
            int iRowCounts = m_dtSearchResult.Rows.Count;

            //Add search result
            if (iRowCounts > 0)
            {
                for (int i = 0; i < iRowCounts; i++)
                {
                    try
                    {
                        System.Windows.Controls.TextBlock oTextBlock = new TextBlock();

                        Hyperlink oLinkResult = new Hyperlink();

                        oLinkResult.Inlines.Add(HttpUtility.HtmlDecode(m_dtSearchResult.Rows[i]["Title"].ToString().Replace("%27", "'")));

                        Uri Link = new Uri(HttpUtility.UrlDecode(m_dtSearchResult.Rows[i]["URL"].ToString()));
                        oLinkResult.NavigateUri = Link;
                        // The link, hover and leave handlers are static, so they work only from
                        // the sender and the shared static fields.
                        oLinkResult.RequestNavigate += new System.Windows.Navigation.RequestNavigateEventHandler(hylResultItem_RequestNavigate);
                        oTextBlock.Inlines.Add(oLinkResult);

                        System.Windows.Controls.ListBoxItem lstItem = new System.Windows.Controls.ListBoxItem();
                        lstItem.MouseEnter += new MouseEventHandler(lbtSearchResult_MouseEnter);
                        lstItem.MouseLeave += new MouseEventHandler(lbtSearchResult_MouseLeave);
                        lstItem.Content = oTextBlock;
                        lstItem.FontSize = 16;
                        lstItem.FontWeight = FontWeights.Bold;
                        lstItem.Focusable = false;

                        lstResult.Items.Add(lstItem);
                    }
                    catch
                    {

                    }
                }
            }
        }

        /// <summary>
        /// Handles a click on a result link. It fills the shared m_structArticleInfo with the link,
        /// the keyword, engine and LCID from the statics, local and UTC timestamps, and the link
        /// text, then shows it in a modal frmShowWebPage. The keyword and engine therefore describe
        /// the most recent search, which is also the one whose results are listed.
        /// </summary>
        static void hylResultItem_RequestNavigate(object sender, System.Windows.Navigation.RequestNavigateEventArgs e)
        {
            try
            {
                DateTime time = System.DateTime.Now;
                // TimeOfDay.ToString() gives hours, minutes and seconds followed by a fraction,
                // such as "14:05:09.1234567", and cutting at the '.' leaves "14:05:09". The date's
                // '/' separators are replaced by '-', and the date and time are joined with a
                // space.
                string strLocalTime = time.TimeOfDay.ToString().Substring(0, time.TimeOfDay.ToString().IndexOf("."));
                string strLocalDate = time.ToShortDateString().Replace("/", "-");
                string strNowLocalTime = strLocalDate + " " + strLocalTime;

                DateTime UTCTime = System.DateTime.Now.ToUniversalTime();
                string strUTCTime = UTCTime.TimeOfDay.ToString().Substring(0, time.TimeOfDay.ToString().IndexOf("."));
                string strUTCDate = UTCTime.ToShortDateString().Replace("/", "-");
                string strNowUTCTime = strUTCDate + " " + strUTCTime;


                // The hyperlink's absolute URI is stored with any remaining "&amp;" entities
                // turned into plain ampersands.
                m_structArticleInfo.strArticleLink = e.Uri.AbsoluteUri.Replace("&amp;", "&");
                m_structArticleInfo.iSearchEngineID = m_iSearchEngineID;
                m_structArticleInfo.strKeyword = m_strKeyword;
                m_structArticleInfo.strLCID = m_strLCID;
                m_structArticleInfo.strLocalTime = strNowLocalTime;
                m_structArticleInfo.iRank = 1;
                // The title is read back from the Run that ShowSearchResult added as the
                // hyperlink's first inline. Apostrophes are encoded as %27, which reverses the
                // replacement made when the list was built.
                m_structArticleInfo.strTitle = ((Run)((Hyperlink)sender).Inlines.FirstInline).Text.Replace("'", "%27");
                m_structArticleInfo.strUTCTime = strNowUTCTime;
                m_structArticleInfo.strCountryID = "TW";
                m_structArticleInfo.strIP = "";
                // ShowDialog blocks this handler until the page window closes; the window object
                // stays referenced in m_frmPage.
                m_frmPage = new frmShowWebPage(m_structArticleInfo);
                m_frmPage.ShowDialog();
            }
            catch (Exception ex)
            {
                System.Windows.MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Hover highlighting keeps a single shared saved brush. Entering an item stores its
        /// background and paints it light blue, and leaving restores whatever was stored last. This
        /// relies on leave following enter on the same item before another item is entered.
        /// </summary>
        static void lbtSearchResult_MouseEnter(object sender, MouseEventArgs e)
        {
            ListBoxItem lstItem = (ListBoxItem)sender;
            m_lstItemBrush = lstItem.Background;
            lstItem.Background = Brushes.LightBlue;
        }
        static void lbtSearchResult_MouseLeave(object sender, MouseEventArgs e)
        {
            ListBoxItem lstItem = (ListBoxItem)sender;
            lstItem.Background = m_lstItemBrush;
        }

        /// <summary>
        /// Builds the Google query URL from the domain chosen in the constructor. hl is added only
        /// when the culture name is non-empty, the keyword is URL-encoded after a fixed PELRAVEL+
        /// prefix, and 50 results are requested. For culture fr-FR and keyword "red car", the
        /// result is the domain followed by search?hl=fr-FR&amp;q=PELRAVEL+red+car&amp;num=50.
        /// </summary>
        private static string GetGoogleSearchString(string strKeyword)
        {
            string strGoogleSearchString = m_strGoogleDomain + "search?";
            if (m_strLCIDName != "")
            {
                strGoogleSearchString += "hl=" + m_strLCIDName + "&";
            }
            strGoogleSearchString += "q=PELRAVEL+" + HttpUtility.UrlEncode(strKeyword) + "&num=50";
            return strGoogleSearchString;
        }

        /// <summary>
        /// Builds the Bing XML API request from the application ID, the same PELRAVEL+ prefix with
        /// the URL-encoded keyword, the web and spelling sources, and a request for 50 web results.
        /// For "red car" the query part is Query=PELRAVEL+red+car.
        /// </summary>
        private static string GetBingSearchString(string strKeyword)
        {
            string strSearchString = "http://api.bing.net/xml.aspx?AppId="
                                    + m_strAPPID + "&Query=PELRAVEL+"
                                    + HttpUtility.UrlEncode(strKeyword)
                                    + "&Version=2.2&Sources=WEB+SPELL&Web.Count=50";

            return strSearchString;
        }

        /// <summary>
        /// Fetches the Bing XML response and adds each web result whose URL is not yet in the
        /// table. Only row insertion is guarded here, so network and XML failures propagate to
        /// SearchALL.
        /// </summary>
        private static void SearchMSBing()
        {
            string strBingSearchString = GetBingSearchString(m_strKeyword);
            HttpWebRequest httpWebRequest = (HttpWebRequest)HttpWebRequest.Create(strBingSearchString);
            // The request goes through the system proxy with the logged-on user's default
            // credentials. Timeout.Infinite means a stalled server keeps the worker thread, and
            // with it m_bSearching, waiting indefinitely.
            IWebProxy proxy = WebRequest.GetSystemWebProxy();
            proxy.Credentials = CredentialCache.DefaultCredentials;
            httpWebRequest.Proxy = proxy;
            httpWebRequest.Method = "GET";
            httpWebRequest.UserAgent = "Mozilla/4.0 (compatible; MSIE 7.0; Windows NT 6.0; SLCC1; .NET CLR 2.0.50727; .NET CLR 3.0.04506; .NET CLR 1.1.4322; InfoPath.2; .NET CLR 3.5.21022)";
            httpWebRequest.Timeout = Timeout.Infinite;

            HttpWebResponse httpWResponse = (HttpWebResponse)httpWebRequest.GetResponse();
            XmlDocument xmlDocument = new XmlDocument();
            // The response is disposed once the XML has been loaded into the document, and the
            // document remains usable afterwards.
            using (httpWResponse)
            {
                xmlDocument.Load(httpWResponse.GetResponseStream());
            }

            // Navigation is purely positional: take the first SearchResponse element, then its
            // second child, then that node's third child, whose children are the result entries.
            // If the response is laid out differently, a missing node yields null and the next
            // access throws, which ends the search in SearchALL.
            XmlNodeList xnl = xmlDocument.GetElementsByTagName("SearchResponse")[0].ChildNodes[1].ChildNodes[2].ChildNodes;
            foreach (XmlNode xn in xnl)
            {
                // Within each entry, the first three child nodes are read in order as title,
                // description and URL, again by position rather than by name.
                XmlNode xnTitle = xn.FirstChild;
                XmlNode xnDesc = xnTitle.NextSibling;
                XmlNode xnURL = xnDesc.NextSibling;

                // Rows.Find searches the URL primary key, so a link already added by the database
                // or by an earlier entry is skipped; the try around Add enforces the same rule.
                if (m_dtSearchResult.Rows.Find(xnURL.InnerText) == null)
                {
                    DataRow drNew = m_dtSearchResult.NewRow();
                    drNew["Title"] = xnTitle.InnerText;
                    drNew["Description"] = xnDesc.InnerText;
                    drNew["URL"] = xnURL.InnerText;

                    try
                    {
                        m_dtSearchResult.Rows.Add(drNew);
                    }
                    catch (Exception)
                    {
                    }
                }
            }
        }

        /// <summary>
        /// Walks an HTML string from one anchor to the next. Each pass finds the next "&lt;a href"
        /// regardless of case, cuts the text from there through the first following "&lt;/a&gt;",
        /// and continues after that closing tag. The walk stops when no "&lt;a href" remains.
        /// </summary>
        private static string GetGoogleSearchResultSeperator(string strSearchResult)
        {
            string strSeperator = "";

            string strKeywordSeperator = "<a href";

            while (strSearchResult.ToLower().IndexOf(strKeywordSeperator) >= 0)
            {
                int iSeperatorIndex = strSearchResult.ToLower().IndexOf(strKeywordSeperator);
                string strTmp = strSearchResult.Substring(iSeperatorIndex);
                int iRemoveEndIndex = strTmp.ToLower().IndexOf("</a>");

                string strKeywordType1 = "";
                if (iRemoveEndIndex >= 0)
                {
                    strKeywordType1 = strTmp.Substring(0, iRemoveEndIndex + 4);
                }
                else
                {
                    strKeywordType1 = strTmp.Substring(0);
                }

                int iURLIndex = 0;
                int iTitleIndex = 0;
                iURLIndex = strKeywordType1.IndexOf(@"http");
                iTitleIndex = strKeywordType1.IndexOf("\">");
                int iEndIndex = strKeywordType1.LastIndexOf("</a>");
                // An anchor with no closing tag leaves nothing to skip past, so the walk ends
                // there; otherwise it resumes just after "</a>".
                if (iRemoveEndIndex < 0)
                {
                    break;
                }
                else
                {
                    strSearchResult = strTmp.Substring(iRemoveEndIndex + 4);
                }
            }
            return strSeperator;
        }

        /// <summary>
        /// Downloads the Google result page as raw HTML and scans it anchor by anchor, treating
        /// each span from "&lt;a href" through "&lt;/a&gt;" as a candidate. IsLinkTagLegal decides
        /// which anchors count as results and extracts their URL and title. Accepted URLs not yet
        /// in the table are added with no description.
        /// </summary>
        private static void SearchGoogle()
        {
            string strGoogleSearchString = GetGoogleSearchString(m_strKeyword);
            string strGoogleSearchResult = GetWebPage(strGoogleSearchString);
            string strKeywordSeperator = "<a href";
            string strEndFlag = "</a>";

            while (strGoogleSearchResult.ToLower().IndexOf(strKeywordSeperator) >= 0)
            {
                int iStartIndex = strGoogleSearchResult.ToLower().IndexOf(strKeywordSeperator);
                string strSubGoogleSearchResult = strGoogleSearchResult.Substring(iStartIndex);
                // strSubGoogleSearchResult starts at the tag, so iMiddleIndex is 0 and the tag
                // runs from the start to just past the first "</a>".
                int iMiddleIndex = strSubGoogleSearchResult.ToLower().IndexOf(strKeywordSeperator);
                int iEndIndex = strSubGoogleSearchResult.ToLower().IndexOf(strEndFlag);
                // An anchor without a closing tag ends the scan, and no anchors after it are
                // examined.
                if (iEndIndex < 0)
                {
                    return;
                }
                else
                {
                    iEndIndex += strEndFlag.Length;
                }

                string strLinkTag = strSubGoogleSearchResult.Substring(iMiddleIndex, iEndIndex - iMiddleIndex);

                string strURL = "";
                string strTitle = "";
                if (IsLinkTagLegal(strLinkTag, out strURL, out strTitle))
                {
                    if (m_dtSearchResult.Rows.Find(strURL) == null)
                    {
                        DataRow drNew = m_dtSearchResult.NewRow();
                        drNew["Title"] = strTitle;
                        drNew["URL"] = strURL;

                        try
                        {
                            m_dtSearchResult.Rows.Add(drNew);
                        }
                        catch (Exception)
                        {
                        }
                    }
                }
                // Scanning resumes right after this anchor's "</a>", so each anchor is visited
                // once and the loop ends when no "<a href" is left.
                strGoogleSearchResult = strSubGoogleSearchResult.Substring(iEndIndex);
            }
        }

        private static bool IsLinkTagLegal(string strLinkTag, out string strURL, out string strTitle)
        {
            string strSrcTag = strLinkTag.ToUpper();
            strSrcTag = strSrcTag.Replace("</A>", "");
            strSrcTag = strSrcTag.Replace("</B>", "");
            strSrcTag = strSrcTag.Replace("<B>", "");
            strSrcTag = strSrcTag.Substring(1);

            // Any tag other than <b> and </b> inside the anchor, such as <em> or a nested <img>,
            // leaves a '<' behind, and the anchor is rejected.
            if (strSrcTag.IndexOf("<") >= 0)
            {
                strURL = "";
                strTitle = "";
                return false;
            }

            strSrcTag = strLinkTag.ToUpper();
            strSrcTag = strSrcTag.Replace("</A>", "");
            strSrcTag = strSrcTag.Replace("<A HREF", "");
            int TmpEndIndex = strSrcTag.IndexOf(">");
            strSrcTag = strSrcTag.Substring(TmpEndIndex + 1);
            if ((strSrcTag.IndexOf("<") < 0) && (strSrcTag.IndexOf(">") < 0))
            {
                strURL = "";
                strTitle = "";
                return false;
            }

            int iURLStart = 0;
            int iURLEnd = 0;
            int iTitleStart = 0;
            int iTitleEnd = 0;

            iURLStart = strLinkTag.ToLower().IndexOf("http");
            if (iURLStart < 0)
            {
                strURL = "";
                strTitle = "";
                return false;
            }

            iURLEnd = strLinkTag.IndexOf("\"", iURLStart);
            if (iURLEnd < 0)
            {
                strURL = "";
                strTitle = "";
                return false;
            }
            //pattern: ... ><b>title</b></a>
            iTitleStart = strLinkTag.IndexOf(">") + 1;
            // The title is everything between the end of the opening tag and the last "</a>",
            // which is <b>Hi</b> in the trace. The URL is HTML-decoded, so "&amp;" becomes "&",
            // and ClearParenthes strips the bold tags to leave Hi.
            iTitleEnd = strLinkTag.ToLower().LastIndexOf("</a>");
            strURL = strLinkTag.Substring(iURLStart, iURLEnd - iURLStart);
            //Html Decode
            strURL = System.Web.HttpUtility.HtmlDecode(strURL);
            strTitle = strLinkTag.Substring(iTitleStart, iTitleEnd - iTitleStart);
            strTitle = ClearParenthes(strTitle);
            return true;
        }

        /// <summary>
        /// Performs a blocking GET through the system proxy, with default credentials, a fixed
        /// browser user-agent string and no timeout. It returns the whole body as read by
        /// StreamReader, which assumes UTF-8 unless the body starts with a byte-order mark. Error
        /// status codes surface as a WebException from GetResponse rather than as a returned
        /// string.
        /// </summary>
        public static string GetWebPage(string strURL)
        {
            string strResult = "";
            HttpWebRequest httpWebRequest = (HttpWebRequest)HttpWebRequest.Create(strURL);
            IWebProxy proxy = WebRequest.GetSystemWebProxy();
            proxy.Credentials = CredentialCache.DefaultCredentials;
            httpWebRequest.Proxy = proxy;
            httpWebRequest.Method = "GET";
            httpWebRequest.UserAgent = "Mozilla/4.0 (compatible; MSIE 7.0; Windows NT 6.0; SLCC1; .NET CLR 2.0.50727; .NET CLR 3.0.04506; .NET CLR 1.1.4322; InfoPath.2; .NET CLR 3.5.21022)";
            httpWebRequest.Timeout = Timeout.Infinite;

            HttpWebResponse httpWResponse = (HttpWebResponse)httpWebRequest.GetResponse();

            using (StreamReader sr = new StreamReader(httpWResponse.GetResponseStream()))
            {
                strResult = sr.ReadToEnd();
                sr.Close();
            }
            return strResult;
        }

        /// <summary>
        /// DragMove moves the window while the left button is held; it throws if the button is no
        /// longer pressed, and the empty catch absorbs that.
        /// </summary>
        private void Window_MouseDown(object sender, MouseButtonEventArgs e)
        {
            try
            {
                if (e.ChangedButton == MouseButton.Left)
                {
                    this.DragMove();
                }
            }
            catch
            {

            }
        }

        private void Mini_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            this.WindowState = WindowState.Minimized;
        }

        private void Exit_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            base.Close();
        }

        /// <summary>
        /// Runs on every mouse capture by the box, so each click into it clears what is there,
        /// typed text as well as the hint. InputTextBox_KeyDown also calls it directly with a null
        /// event argument, so it must not use e. It ends the first-click state that StartToSearch
        /// checks and switches the text to black.
        /// </summary>
        private void InputTextBox_GotMouseCapture(object sender, MouseEventArgs e)
        {
            this.InputTextBox.Clear();
            this.bFirstClick = false;
            this.InputTextBox.Foreground = Brushes.Black;
        }

        /// <summary>
        /// Delete the html tags
        /// </summary>
        /// <param name="strInput"></param>
        /// <returns></returns>
        private static string ClearParenthes(string strInput)
        {
            // Repeatedly takes the text from the first '<' to the first '>' as a tag, and forms
            // its closing form by inserting '/' after the '<', so <b> gives </b>. It removes the
            // first occurrence of both when the closing form appears after position 0, and
            // otherwise removes only the tag. For example, "<b>Hi</b> there" becomes "Hi there".
            // The loop relies on each '<' having a '>' somewhere after it.
            string strTmp = "";
            string strTmp1 = "";
            while (strInput.IndexOf("<") >= 0)
            {
                strTmp = strInput.Substring(strInput.IndexOf("<"), strInput.IndexOf(">") - strInput.IndexOf("<") + 1);
                
                strTmp1 = strTmp.Insert(1, "/");
                if (strInput.IndexOf(strTmp1) > 0)
                {
                    strInput = strInput.Remove(strInput.IndexOf(strTmp), strTmp.Length);
                    strInput = strInput.Remove(strInput.IndexOf(strTmp1), strTmp1.Length);
                }
                else
                {
                    strInput = strInput.Remove(strInput.IndexOf(strTmp), strTmp.Length);
                }
            }

            // Afterwards, one "&amp;" is reduced to "&" by deleting the four characters after its
            // ampersand, so "A &amp; B" becomes "A & B". An entity at index 0 is left as it is,
            // and any further ones remain.
            if (strInput.IndexOf("&amp;") > 0)
            {
                return strInput.Remove(strInput.IndexOf("&amp;") + 1, 4);
            }
            
                return strInput;

           
        }

        /// <summary>
        /// The hover and leave handlers for the search button, the close and minimize buttons and
        /// the engine combo each start a named Storyboard resource; FindResource throws if the key
        /// is missing from the resources.
        /// </summary>
        private void SearchResult_MouseEnter(object sender, MouseEventArgs e)
        {
            Storyboard temp = (Storyboard)FindResource("SearchEnter");
            temp.Begin();
        }

        private void SearchResult_MouseLeave(object sender, MouseEventArgs e)
        {
            Storyboard temp = (Storyboard)FindResource("SearchLeave");
            temp.Begin();
        }

        private void Close_MouseEnter(object sender, MouseEventArgs e)
        {
            Storyboard temp = (Storyboard)FindResource("ExitEnter");
            temp.Begin();
        }

        private void Close_MouseLeave(object sender, MouseEventArgs e)
        {
            Storyboard temp = (Storyboard)FindResource("ExitLeave");
            temp.Begin();
        }

        private void Close_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            base.Close();
        }

        private void Minimize_MouseEnter(object sender, MouseEventArgs e)
        {
            Storyboard temp = (Storyboard)FindResource("MiniEnter");
            temp.Begin();
        }

        private void Minimize_MouseLeave(object sender, MouseEventArgs e)
        {
            Storyboard temp = (Storyboard)FindResource("MiniLeave");
            temp.Begin();
        }

        private void Minimize_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            this.WindowState = WindowState.Minimized;
        }

        private void SearchCombo_MouseEnter(object sender, MouseEventArgs e)
        {
            Storyboard temp = (Storyboard)FindResource("SelectEnter");
            temp.Begin();
        }

        private void SearchCombo_MouseLeave(object sender, MouseEventArgs e)
        {
            Storyboard temp = (Storyboard)FindResource("SelectLeave");
            temp.Begin();
        }

        /// <summary>
        /// Enter starts a search unless one is already running, the same rule as the search button.
        /// Any other key pressed while the hint is still shown clears it through the same path as a
        /// click.
        /// </summary>
        private void InputTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                if (m_bSearching == true)
                {
                    //Quit Actions
                    return;
                }
                else
                {
                    //Search Actions
                    StartToSearch();
                }
            }
            else if (bFirstClick == true)
            {
                //Typing into the box clears the hint text, as the first click does
                InputTextBox_GotMouseCapture(sender, null);
            }
        }

       

        private void Window_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.F1)
            {
                string strVersion = "Version :";
                System.Reflection.Assembly asbCurrentApp = System.Reflection.Assembly.GetExecutingAssembly();
                Version exeVersion = asbCurrentApp.GetName().Version;
                strVersion += exeVersion.ToString();
                MessageBox.Show(strVersion);
                e.Handled = true;
            }
        }

        static StreamWriter sw; 
        static string m_sFileTXT;
        private void Window_Closing(object sender, CancelEventArgs e) 
        {
        }
    }
}
