namespace Helper
{
    /// <summary>Known folders, in the order of the GUID table in SpecialFolders.</summary>
    public enum SpecialFolder
    {
        Desktop = 0,
        Documents,
        Downloads,
        Favorites,
        Links,
        Music,
        Pictures,
        SavedGames,
        SearchHistory,
        SearchTemplates,
        SendTo,
        Searches,
        ProgramFiles,
        ProgramFilesX86,
        ProgramFilesCommon,
        ProgramFilesCommonX86,
        PublicMusic,
        PublicPictures,
        PublicVideos,
        Windows,
        System,
        SystemX86,
        PublicDesktop,
        PublicDocuments,
        PublicDownloads,
        PublicLinks,
    }
}
