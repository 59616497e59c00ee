/*
 * Resolves Windows known folders by calling SHGetKnownFolderPath in Shell32 with a folder GUID
 * picked from a table. The public methods differ only in the flag value they pass and in whether
 * the default user's token is used. Each of them goes through the private wrapper, which turns the
 * native string into a .NET string or throws on a failed HRESULT.
 */
using System;
using System.Runtime.InteropServices;

namespace Helper
{
    public static class SpecialFolders
    {
        /// <summary>
        /// Indexed by the integer value of SpecialFolder, so the order of these 26 entries (index 0
        /// to 25) must match that enum; a value outside that range throws IndexOutOfRangeException.
        /// </summary>
        static string[] folderGuid =
        {
    "B4BFCC3A-DB2C-424C-B029-7FE99A87C641", // Desktop = 0,
    "FDD39AD0-238F-46AF-ADB4-6C85480369C7", // Documents,
    "374DE290-123F-4565-9164-39C4925E467B", // Downloads,
    "1777F761-68AD-4D8A-87BD-30B759FA33DD", // Favorites,
    "BFB9D5E0-C6A9-404C-B2B2-AE6DB6AF4968", // Links,
    "4BD8D571-6D19-48D3-BE97-422220080E43", // Music,
    "33E28130-4E1E-4676-835A-98395C3BC3BB", // Pictures,
    "4C5C32FF-BB9D-43B0-B5B4-2D72E54EAAA4", // SavedGames,
    "7D49D726-3C21-4F05-99AA-FDC2C9474656", // SearchHistory,
    "98EC0E18-2098-4D44-8644-66979315A281", // SearchTemplates,
    "8983036C-27C0-404B-8F08-102D10DCFD74", // SendTo,
    "320B7633-7A89-4B25-B906-99DD9E1BF701", // Searches,
    "6D809377-6AF0-444B-8957-A3773F02200E", // ProgramFiles,
    "7C5A40EF-A0FB-4BFC-874A-C0F2E0B9FA8E", // ProgramFilesX86,
    "905E63B6-C1BF-494E-B29C-65B732D3D21A", // ProgramFilesCommon,
    "DF7266AC-9274-4867-8D55-3BD661DE872D", // ProgramFilesCommonX86,
    "3214FAB5-9757-4298-BB61-92A9DEAA44FF", // PublicMusic ,
    "B6EBFB86-6907-413C-9AF7-4FC2ABF07CC5", // PublicPictures ,
    "B2B43C5F-A44C-43E6-9D4E-289F8A9EB1A1", // PublicVideos ,
    "4336A54D-038B-4685-AB02-99BB52D3FB8B", // Windows ,
    "1AC14E77-02E7-4E5D-B744-2EB1AE5198B7", // System ,
    "D65231B0-B2F1-4857-A4CE-A8E7C6EA7D27", // SystemX86 ,
    "C4AA340D-F20F-4863-AFEF-F87EF2E6BA25", // PublicDesktop ,
    "DFDF76A2-C82A-4D63-906A-5644AC457385", // PublicDocuments ,
    "3D644C9B-1BB8-4F30-B772-F1D56DB1E016", // PublicDownloads ,
    "5B3749AD-B49F-49C1-83EB-15370FBD4882", // PublicLinks,
};


        public static string GetPath(SpecialFolder knownFolder)
        {
            return SHGetKnownFolderPath(knownFolder, 0x4000, false);
        }

        public static string GetPath(SpecialFolder knownFolder, bool defaultUser)
        {
            return SHGetKnownFolderPath(knownFolder, 0x4000, defaultUser);
        }

        /// <summary>
        /// Same as GetPath except that it passes flag value 0x4400 instead of 0x4000.
        /// </summary>
        public static string GetDefaultPath(SpecialFolder knownFolder)
        {
            return SHGetKnownFolderPath(knownFolder, 0x4400, false);
        }

        public static string GetDefaultPath(SpecialFolder knownFolder, bool defaultUser)
        {
            return SHGetKnownFolderPath(knownFolder, 0x4400, defaultUser);
        }

        /// <summary>
        /// Calls the shell with flag value 0x8800 and discards the returned path; a failure still
        /// throws ExternalException.
        /// </summary>
        public static void Initialize(SpecialFolder knownFolder)
        {
            SHGetKnownFolderPath(knownFolder, 0x8800, false);
        }

        public static void Initialize(SpecialFolder knownFolder, bool defaultUser)
        {
            SHGetKnownFolderPath(knownFolder, 0x8800, defaultUser);
        }

        static string SHGetKnownFolderPath(SpecialFolder knownFolder, uint flags, bool defaultUser)
        {
            IntPtr outPath;
            // defaultUser selects a token of -1 instead of 0, which asks for the default user's
            // folder rather than the current user's.
            int result = SHGetKnownFolderPath(new Guid(folderGuid[(int)knownFolder]), flags, new IntPtr(defaultUser ? -1 : 0), out outPath);
            // The result is an HRESULT: zero or positive means success, negative means failure,
            // and the failure code is kept as the exception's ErrorCode.
            if (result >= 0)
            {
                return Marshal.PtrToStringUni(outPath);
            }
            else
            {
                throw new ExternalException("Unable to retrieve the known folder path. It may not be available on this system.", result);
            }
        }

        [DllImport("Shell32.dll")]
        static extern int SHGetKnownFolderPath(
        [MarshalAs(UnmanagedType.LPStruct)]Guid folderGuid,
        uint flags,
        IntPtr token,
        out IntPtr outPath);
    }
}
