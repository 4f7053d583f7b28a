-- The ratings that frmShowWebPage sends and MainWindow.SearchPELRAVEL reads back.
CREATE DATABASE IF NOT EXISTS nbsw_WeCare;
USE nbsw_WeCare;

CREATE TABLE IF NOT EXISTS tbFeedback (
    `Keyword` varchar(255),
    `ArticleLink` varchar(2048),
    `SearchEngineID` int,
    `Title` varchar(1024),
    `IP` varchar(64),
    `Rank` int,
    `LocalTime` varchar(32),
    `UTCTime` varchar(32),
    `CountryID` varchar(16),
    `LanguageID` varchar(16)
);
