namespace TalviRen.Utilities
{
    public static class StringUtils
    {
        private const string CharactersNotInFileNames = "<>:\"/|?*";

        /// <summary>
        /// Drops the characters that a Windows file name cannot hold. The backslash stays, because
        /// the name may carry subfolders, such as "a\b.xml".
        /// </summary>
        public static string PrepareFileName(string fileName)
        {
            return new string(fileName.Where(c => c >= ' ' && CharactersNotInFileNames.IndexOf(c) < 0).ToArray());
        }
    }
}
