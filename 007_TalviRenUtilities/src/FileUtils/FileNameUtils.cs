namespace TalviRen.Utilities.FileUtils
{
    public static class FileNameUtils
    {
        /// <summary>
        /// A name beside the file that no file holds yet, e.g. "data.xml.tmp", then "data.xml1.tmp".
        /// </summary>
        public static string GetFileTempName(string path)
        {
            string tempName = path + ".tmp";
            for (int index = 1; File.Exists(tempName); index++)
            {
                tempName = path + index + ".tmp";
            }
            return tempName;
        }
    }
}
