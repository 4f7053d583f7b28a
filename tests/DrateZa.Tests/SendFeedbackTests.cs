/*
 * Rates an article 4 in the German dialog and sends it, expecting the German thanks. It then
 * queries tbFeedback through the Feedback connection string for the one row with this run's
 * keyword. That row's rank, link, engine ID, title and LCID must match what
 * frmShowWebPageTests.Open supplied.
 */
using System;
using System.Configuration;
using DrateZa.Properties;
using MySql.Data.MySqlClient;
using Xunit;

namespace DrateZa.Tests
{
    /// <summary>
    /// Needs MariaDB with src/tbFeedback.sql loaded and the test user of this project's App.config.
    /// </summary>
    public class SendFeedbackTests
    {
        [Fact]
        public void SendStoresTheRatedArticleInTbFeedback()
        {
            // The GUID suffix makes the keyword unique, so rows from earlier runs cannot match and
            // the single-row check at the end holds.
            string strKeyword = "printer offline " + Guid.NewGuid().ToString("N");
            using (frmShowWebPage form = frmShowWebPageTests.Open("de-DE", strKeyword))
            {
                frmShowWebPageTests.ClickRank(form, 4);
                Assert.Equal(Resources.THANKS_GERMAN, frmShowWebPageTests.ClickSend(form));
            }

            using (MySqlConnection connection = new MySqlConnection(ConfigurationManager.ConnectionStrings["Feedback"].ConnectionString))
            {
                connection.Open();
                MySqlCommand myCommand = connection.CreateCommand();
                myCommand.CommandText = "select `Rank`, ArticleLink, SearchEngineID, Title, LanguageID from tbFeedback where Keyword=@Keyword";
                myCommand.Parameters.AddWithValue("@Keyword", strKeyword);
                using (MySqlDataReader myReader = myCommand.ExecuteReader())
                {
                    Assert.True(myReader.Read());
                    Assert.Equal(4, myReader.GetInt32(0));
                    Assert.Equal("http://localhost/printer-offline", myReader.GetString(1));
                    Assert.Equal(1, myReader.GetInt32(2));
                    Assert.Equal("Printer shows %27offline%27", myReader.GetString(3));
                    // 1031 is the LCID of de-DE, which Open copies from the UI culture into
                    // strLCID.
                    Assert.Equal("1031", myReader.GetString(4));
                    Assert.False(myReader.Read());
                }
            }
        }
    }
}
