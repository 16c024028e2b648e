/*
 * Static wrappers over System.IO for checking a folder, creating a folder, deleting a file and
 * copying a file, each passing its arguments straight through.
 */
namespace TalviRen.Utilities.FileUtils
{
    public static class InputOutputUtilities
    {
        public static bool DirectoryExists(string path)
        {
            return Directory.Exists(path);
        }

        public static void CreateDirectory(string path)
        {
            // Directory.CreateDirectory also creates any missing parent folders and does nothing
            // when the folder already exists.
            Directory.CreateDirectory(path);
        }

        public static void DeleteFile(string path)
        {
            // File.Delete does not throw when the file is absent.
            File.Delete(path);
        }

        /// <summary>
        /// An existing destination is overwritten.
        /// </summary>
        public static void CopyFile(string sourcePath, string destinationPath)
        {
            File.Copy(sourcePath, destinationPath, true);
        }
    }
}
