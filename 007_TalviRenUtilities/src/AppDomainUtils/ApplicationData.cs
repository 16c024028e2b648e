/*
 * Builds file and folder paths under the user's roaming (and in one case local) application data
 * folder, creates missing folders, and reads and writes XML there. Most path methods combine the
 * product and sub-product folder names that ConfigAppDomain holds in AppDomain data, falling back
 * to resource defaults, so InitAppDomain should run first or the defaults apply. A
 * FileExistsAction tells the file-name methods what to do when the target already exists: keep it,
 * delete it, or pick a free indexed name. The serialize, deserialize, rename and copy helpers all
 * resolve their target through these path methods, and the Revit helpers keep one entry per
 * component in the application's library-path dictionary.
 */
using TalviRen.Utilities.SerializationUtils;
using TalviRen.Utilities.Properties;
using System;
using System.IO;
using System.Windows.Forms;
using System.Collections.Generic;
using Autodesk.Revit.UI;
using Ac.Products;
using System.Security.AccessControl;
using TalviRen.Utilities.FileUtils;
using System.Security.Principal;

namespace TalviRen.Utilities.AppDomainUtils
{
    public class ApplicationData
    {
        #region Static data

        /// <summary>
        /// Policy applied by the file-name methods when the resolved path already names an existing
        /// file; each method only acts on it after checking File.Exists.
        /// </summary>
        public enum FileExistsAction
        {
            /// <summary>
            /// The existing path is returned unchanged, so a writer may overwrite it and a reader
            /// will open it.
            /// </summary>
            None = 0,
            /// <summary>
            /// The existing file is removed through InputOutputUtilities.DeleteFile and the same
            /// path is returned.
            /// </summary>
            Delete = 1,
            /// <summary>
            /// Deletion is tried with File.Delete; only if that throws is an indexed free name
            /// chosen instead, as AddIndex does.
            /// </summary>
            DeleteOrAddIndex = 2,
            /// <summary>
            /// The existing file is kept and the first free name "name1.ext", "name2.ext", ... is
            /// returned.
            /// </summary>
            AddIndex = 3,
        }

        #endregion /Static data

        #region Generic data access methods

        /// <summary>
        /// true maps to FileExistsAction.Delete and false to None; the serialize, delete and rename
        /// helpers below reach the main overload through this one.
        /// </summary>
        public static string GetFileName(string FileName, bool DeleteIfExist)
        {
            return ApplicationData.GetFileName(FileName, DeleteIfExist ? FileExistsAction.Delete : FileExistsAction.None);
        }

        public static string GetFileNameInToolsFolder(string FileName, bool DeleteIfExist)
        {
            return ApplicationData.GetFileNameInToolsFolder(FileName, DeleteIfExist ? FileExistsAction.Delete : FileExistsAction.None);
        }

        /// <summary>
        /// Result is &lt;AppData&gt;\&lt;product&gt;\&lt;sub-product&gt;, where each name is the
        /// AppDomain value if set, otherwise the resource default; the folder is not created here.
        /// </summary>
        public static string GetApplicationDataAndToolFolder()
        {
            //get the folder of the application data...
            var applicationDataFolder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            var defaultProductFolder = Resources.ApplicationData_ProductF47; //string default value
            var defaultSubProductFolder = Resources.ApplicationData_SubProductF47; //string default value
            
            var productFolder = ConfigAppDomain.GetValue("ApplicationData_ProductF47", defaultProductFolder);
            var subProductFolder = ConfigAppDomain.GetValue("ApplicationData_SubProductF47", defaultSubProductFolder);

            // This override key is read last, so when set it replaces both the configured and the
            // default sub-product name.
            subProductFolder = ConfigAppDomain.GetValue("ApplicationData_SubProductF47_HACK", subProductFolder);

            string currentFolder = System.IO.Path.Combine(productFolder, subProductFolder);
            return System.IO.Path.Combine(applicationDataFolder, currentFolder);
        }

        /// <summary>
        /// Unlike the overload above, this one creates the folder by default; the subfolder sits
        /// under the product\sub-product folder.
        /// </summary>
        public static string GetFolderInApplicationDataAndToolFolder(string folderName, bool createIfNotExist = true)
        {
            var folder = GetApplicationDataAndToolFolder();

            folder = System.IO.Path.Combine(folder, folderName);
            if (createIfNotExist && !InputOutputUtilities.DirectoryExists(folder))
            {
                InputOutputUtilities.CreateDirectory(folder);
            }

            return folder;
        }

        /// <summary>
        /// The tool name takes the place of the sub-product name, giving
        /// &lt;AppData&gt;\&lt;product&gt;\&lt;toolName&gt;; creation is opt-in here (default
        /// false).
        /// </summary>
        public static string GetApplicationDataAndToolFolder(string toolName, bool createIfNotExist = false)
        {
            //get the folder of the application data...
            var applicationDataFolder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            var defaultProductFolder = Resources.ApplicationData_ProductF47; //string default value
            var productFolder = ConfigAppDomain.GetValue("ApplicationData_ProductF47", defaultProductFolder);

            string currentFolder = System.IO.Path.Combine(productFolder, toolName);
            var folder = System.IO.Path.Combine(applicationDataFolder, currentFolder);
            if (createIfNotExist && !InputOutputUtilities.DirectoryExists(folder))
            {
                InputOutputUtilities.CreateDirectory(folder);
            }
            return folder;
        }

        /// <summary>
        /// No configuration is read: both names are used exactly as passed, and nothing is created.
        /// </summary>
        public static string GetApplicationDataAndToolFolder(string t4rName, string toolWithVersionName)
        {
            string applicationDataFolder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            return System.IO.Path.Combine(applicationDataFolder, t4rName, toolWithVersionName);
        }

        /// <summary>
        /// Returns only &lt;AppData&gt;\&lt;product&gt;, without any sub-product level.
        /// </summary>
        public static string GetApplicationData()
        {
            //get the folder of the application data...
            var applicationDataFolder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            var defaultProductFolder = Resources.ApplicationData_ProductF47; //string default value
            var productFolder = ConfigAppDomain.GetValue("ApplicationData_ProductF47", defaultProductFolder);
            return System.IO.Path.Combine(applicationDataFolder, productFolder);
        }

        /// <summary>
        /// Main resolver: sanitizes the name, composes
        /// &lt;AppData&gt;\&lt;product&gt;\&lt;sub-product&gt;\&lt;FileName&gt;, creates any
        /// missing folder levels, then applies fileExistsAction to the final path.
        /// </summary>
        public static string GetFileName(string FileName, FileExistsAction fileExistsAction)
        {
            //remove unsupported posible characters...
            FileName = StringUtils.PrepareFileName(FileName);

            //get the folder of the application data...
            var applicationDataFolder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            var defaultProductFolder = Resources.ApplicationData_ProductF47; //string default value
            var defaultSubProductFolder = Resources.ApplicationData_SubProductF47; //string default value
            
            var productFolder = ConfigAppDomain.GetValue("ApplicationData_ProductF47", defaultProductFolder);
            var subProductFolder = ConfigAppDomain.GetValue("ApplicationData_SubProductF47", defaultSubProductFolder);

            // In CLT, OAK or documentation mode the sub-product comes from the StaticFolder key,
            // and when that key is unset it falls back to the resource default, not to the value
            // read just above.
            if (ConfigAppDomain.IsWoodFramingCltOrSmartDocumentation())
            {
                subProductFolder = ConfigAppDomain.GetValue("ApplicationData_SubProductF47StaticFolder", defaultSubProductFolder);
            }

            subProductFolder = ConfigAppDomain.GetValue("ApplicationData_SubProductF47_HACK", subProductFolder);

            string currentFolder = System.IO.Path.Combine(productFolder, subProductFolder);
            // FileName may carry subfolders; combining first and then splitting off the name moves
            // them into the folder part, e.g. "cache\a.xml" gives folder "P\S\cache" and name
            // "a.xml".
            string pathFolderFile = System.IO.Path.Combine(currentFolder, FileName);

            string fileName = System.IO.Path.GetFileName(pathFolderFile); //with extension

            currentFolder = System.IO.Path.GetDirectoryName(pathFolderFile);

            var folder = System.IO.Path.Combine(applicationDataFolder, currentFolder);
            // Folders are created one level at a time from the application data root, splitting
            // the relative part on backslashes.
            if (!System.IO.Directory.Exists(folder))
            {
                String[] folders = currentFolder.Split('\\');
                string levelFolder = applicationDataFolder;
                foreach (string folderItem in folders)
                {
                    levelFolder = System.IO.Path.Combine(levelFolder, folderItem);
                    if (!System.IO.Directory.Exists(levelFolder))
                    {
                        System.IO.Directory.CreateDirectory(levelFolder);
                    }
                }
            }

            // The subfolders of FileName now live in folder, so only the bare name is appended.
            string path = folder + "\\" + fileName;
            if (System.IO.File.Exists(path))
            {
                switch (fileExistsAction)
                {
                    case FileExistsAction.Delete:
                        InputOutputUtilities.DeleteFile(path);
                        break;
                    // A delete that throws, for example because the file is in use, falls back to
                    // choosing an indexed name instead of failing.
                    case FileExistsAction.DeleteOrAddIndex:
                        try
                        {
                            System.IO.File.Delete(path);
                        }
                        catch (Exception)
                        {
                            int fileIndex = 1;
                            do
                            {
                                // The index goes before the extension: "a.xml" is tried as
                                // "a1.xml", then "a2.xml", and the loop stops at the first name
                                // that does not exist.
                                string newFileName = System.IO.Path.GetFileNameWithoutExtension(FileName) + fileIndex.ToString() + System.IO.Path.GetExtension(FileName);
                                path = System.IO.Path.Combine(folder, newFileName);
                                fileIndex++;
                            } while (System.IO.File.Exists(path));
                        }
                        break;
                    case FileExistsAction.AddIndex:
                        int fileIndex2 = 1;
                        do
                        {
                            string newFileName = System.IO.Path.GetFileNameWithoutExtension(FileName) + fileIndex2.ToString() + System.IO.Path.GetExtension(FileName);
                            path = System.IO.Path.Combine(folder, newFileName);
                            fileIndex2++;
                        } while (System.IO.File.Exists(path));
                        break;
                    // For None the returned path may point to an existing file.
                    default:
                        break;
                }
            }

            return path;
        }

        /// <summary>
        /// Resolves under the local (non-roaming) application data folder; Folder may be nested,
        /// and only the Delete action is honoured here, so every other action returns the existing
        /// path unchanged.
        /// </summary>
        public static string GetFileNameInUserLocal(string Folder, string FileName,FileExistsAction fileExistsAction)
        {
            //get the folder of the application data...
            var localApplicationDataFolder = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
            // The folder is created level by level when missing; the file itself is never created.
            var folder = System.IO.Path.Combine(localApplicationDataFolder, Folder);
            if (!System.IO.Directory.Exists(folder))
            {
                String[] folders = Folder.Split('\\');
                string levelFolder = localApplicationDataFolder;
                for (int i = 0; i < folders.Length; i++)
                {
                    levelFolder = levelFolder + "\\" + folders[i];
                    if (!System.IO.Directory.Exists(levelFolder))
                    {
                        System.IO.Directory.CreateDirectory(levelFolder);
                    }
                }
            }

            string path = System.IO.Path.Combine(folder, FileName);
            if (System.IO.File.Exists(path))
            {
                if (fileExistsAction == FileExistsAction.Delete)
                {
                    InputOutputUtilities.DeleteFile(path);
                }
            }
            return path;
        }

        /// <summary>
        /// Folder is used as given, with no configuration lookup; when it is missing, its levels
        /// are created from the directory part of FileName.
        /// </summary>
        public static string GetFileNameInFolder(string FileName,string Folder, FileExistsAction fileExistsAction)
        {
            
            var folder = Folder;
            if (!System.IO.Directory.Exists(folder))
            {
                String[] folders = System.IO.Path.GetDirectoryName(FileName).Split('\\');
                string levelFolder = Folder;
                for (int i = 0; i < folders.Length; i++)
                {
                    levelFolder = levelFolder + "\\" + folders[i];
                    if (!System.IO.Directory.Exists(levelFolder))
                    {
                        System.IO.Directory.CreateDirectory(levelFolder);
                    }
                }
            }

            // The path is joined with a literal backslash, so FileName may include a relative
            // subfolder.
            string path = folder + "\\" + FileName;
            if (System.IO.File.Exists(path))
            {
                switch (fileExistsAction)
                {
                    case FileExistsAction.Delete:
                        InputOutputUtilities.DeleteFile(path);
                        break;
                    case FileExistsAction.DeleteOrAddIndex:
                        try
                        {
                            System.IO.File.Delete(path);
                        }
                        catch (Exception)
                        {
                            int fileIndex = 1;
                            do
                            {
                                string newFileName = System.IO.Path.GetFileNameWithoutExtension(FileName) + fileIndex.ToString() + System.IO.Path.GetExtension(FileName);
                                path = System.IO.Path.Combine(folder, newFileName);
                                fileIndex++;
                            } while (System.IO.File.Exists(path));
                        }
                        break;
                    case FileExistsAction.AddIndex:
                        int fileIndex2 = 1;
                        do
                        {
                            string newFileName = System.IO.Path.GetFileNameWithoutExtension(FileName) + fileIndex2.ToString() + System.IO.Path.GetExtension(FileName);
                            path = System.IO.Path.Combine(folder, newFileName);
                            fileIndex2++;
                        } while (System.IO.File.Exists(path));
                        break;
                    default:
                        break;
                }
            }

            return path;
        }

        /// <summary>
        /// Only the product folder name is returned: the configured value, or the resource default
        /// when unset.
        /// </summary>
        public static string GetToolNameFolderName()
        {
            var defaultProductFolder = Resources.ApplicationData_ProductF47; //string default value
            return ConfigAppDomain.GetValue("ApplicationData_ProductF47", defaultProductFolder);
        }

        /// <summary>
        /// Creates Folder\FolderName level by level when missing and returns the combined path.
        /// </summary>
        public static string GetFolderNameInFolder(string FolderName, string Folder, FileExistsAction fileExistsAction)
        {
            var folder = System.IO.Path.Combine(Folder, FolderName);
            if (!System.IO.Directory.Exists(folder))
            {
                String[] folders = FolderName.Split('\\');
                string levelFolder = Folder;
                for (int i = 0; i < folders.Length; i++)
                {
                    levelFolder = levelFolder + "\\" + folders[i];
                    if (!System.IO.Directory.Exists(levelFolder))
                    {
                        System.IO.Directory.CreateDirectory(levelFolder);
                    }
                }
            }
            return folder;
        }

        /// <summary>
        /// The tools folder is &lt;AppData&gt;\&lt;product&gt; with no sub-product level; unlike
        /// GetFileName, FileName is not sanitized here.
        /// </summary>
        public static string GetFileNameInToolsFolder(string FileName, FileExistsAction fileExistsAction)
        {
            //get the folder of the application data...
            var applicationDataFolder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            var defaultProductFolder = Resources.ApplicationData_ProductF47; //string default value
            var productFolder =  ConfigAppDomain.GetValue("ApplicationData_ProductF47", defaultProductFolder);
            var folder = System.IO.Path.Combine(applicationDataFolder, productFolder);
            if (!System.IO.Directory.Exists(folder))
            {
                String[] folders = productFolder.Split('\\');
                string levelFolder = applicationDataFolder;
                for (int i = 0; i < folders.Length; i++)
                {
                    levelFolder = levelFolder + "\\" + folders[i];
                    if (!System.IO.Directory.Exists(levelFolder))
                    {
                        System.IO.Directory.CreateDirectory(levelFolder);
                    }
                }
            }

            string path = folder + "\\" + FileName;
            if (System.IO.File.Exists(path))
            {
                switch (fileExistsAction)
                {
                    case FileExistsAction.Delete:
                        InputOutputUtilities.DeleteFile(path);
                        break;
                    case FileExistsAction.DeleteOrAddIndex:
                        try
                        {
                            System.IO.File.Delete(path);
                        }
                        catch (Exception)
                        {
                            int fileIndex = 1;
                            do
                            {
                                string newFileName = System.IO.Path.GetFileNameWithoutExtension(FileName) + fileIndex.ToString() + System.IO.Path.GetExtension(FileName);
                                path = System.IO.Path.Combine(folder, newFileName);
                                fileIndex++;
                            } while (System.IO.File.Exists(path));
                        }
                        break;
                    case FileExistsAction.AddIndex:
                        int fileIndex2 = 1;
                        do
                        {
                            string newFileName = System.IO.Path.GetFileNameWithoutExtension(FileName) + fileIndex2.ToString() + System.IO.Path.GetExtension(FileName);
                            path = System.IO.Path.Combine(folder, newFileName);
                            fileIndex2++;
                        } while (System.IO.File.Exists(path));
                        break;
                    default:
                        break;
                }
            }

            return path;
        }

        /// <summary>
        /// Goes through GetFileName with Delete, so any earlier file of that name is removed before
        /// the XML is written.
        /// </summary>
        public static void SerializeXml(Object oSerializationObject, string sFileName)
        {
            string path = GetFileName(sFileName, true);
            Serializer.SerializeXml(oSerializationObject, path);
        }

        /// <summary>
        /// Product and sub-product names come from the caller instead of configuration; the folder
        /// is created level by level, then an existing file is deleted before writing.
        /// </summary>
        public static void SerializeXml(Object oSerializationObject, string sFileName, string productFolder, string subProductFolder)
        {
            
            string productSubFolder = System.IO.Path.Combine(productFolder, subProductFolder);

            //// get the folder of the application data...
            string applicationDataFolder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            string folderPath = System.IO.Path.Combine(applicationDataFolder, productSubFolder);

            if (!System.IO.Directory.Exists(folderPath))
            {
                String[] folders = productSubFolder.Split('\\');
                string levelFolder = applicationDataFolder;
                for (int i = 0; i < folders.Length; i++)
                {
                    levelFolder = levelFolder + "\\" + folders[i];
                    if (!System.IO.Directory.Exists(levelFolder))
                    {
                        System.IO.Directory.CreateDirectory(levelFolder);
                    }
                }
            }

            string path = GetFullPath(folderPath, sFileName, FileExistsAction.Delete);
            
            Serializer.SerializeXml(oSerializationObject, path);
        }

        /// <summary>
        /// Resolves the name exactly as the serialize helpers do, so it targets the same file they
        /// wrote.
        /// </summary>
        public static void DeleteFile(string sFileName)
        {
            InputOutputUtilities.DeleteFile(GetFileName(sFileName, true));
        }

        /// <summary>
        /// A missing file yields null rather than an exception; exceptions from the deserializer
        /// itself still propagate.
        /// </summary>
        public static Object DeserializeXml(Type oSerializationClass, string sFileName)
        {
            var path = GetFileName(sFileName, false);
  
            if (System.IO.File.Exists(path))
            {
                return Serializer.DeserializeXml(oSerializationClass, path, false, false);
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Read counterpart of the explicit-folder SerializeXml; the path is resolved with None, so
        /// nothing is deleted, and null is returned when the file is absent.
        /// </summary>
        public static Object DeserializeXml(Type oSerializationClass, string sFileName, string productFolder, string subProductFolder)
        {
            //// get the folder of the application data...
            string applicationDataFolder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            string productSubFolder = System.IO.Path.Combine(productFolder, subProductFolder);

            string path = GetFullPath(System.IO.Path.Combine(applicationDataFolder, productSubFolder), sFileName, FileExistsAction.None);

            if (System.IO.File.Exists(path))
            {
                return Serializer.DeserializeXml(oSerializationClass, path, false, false);
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Same path the explicit-folder serialize and deserialize overloads use; no folder is
        /// created.
        /// </summary>
        public static string GetFilePath(string sFileName, string productFolder, string subProductFolder)
        {
            //// get the folder of the application data...
            string applicationDataFolder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            string productSubFolder = System.IO.Path.Combine(productFolder, subProductFolder);
            
            return GetFullPath(System.IO.Path.Combine(applicationDataFolder, productSubFolder), sFileName, FileExistsAction.None);
        }

        /// <summary>
        /// Shared by the explicit-folder overloads: it joins the folder and name and applies the
        /// exists policy, but never creates folders.
        /// </summary>
        public static string GetFullPath(string folder, string FileName, FileExistsAction fileExistsAction)
        {

            //the path of the file into de application data...
            string path = folder + "\\" + FileName;
            if (System.IO.File.Exists(path))
            {
                switch (fileExistsAction)
                {
                    case FileExistsAction.Delete:
                        InputOutputUtilities.DeleteFile(path);
                        break;
                    case FileExistsAction.DeleteOrAddIndex:
                        try
                        {
                            System.IO.File.Delete(path);
                        }
                        catch (Exception)
                        {
                            int fileIndex = 1;
                            do
                            {
                                string newFileName = System.IO.Path.GetFileNameWithoutExtension(FileName) + fileIndex.ToString() + System.IO.Path.GetExtension(FileName);
                                path = System.IO.Path.Combine(folder, newFileName);
                                fileIndex++;
                            } while (File.Exists(path));
                        }
                        break;
                    case FileExistsAction.AddIndex:
                        int fileIndex2 = 1;
                        do
                        {
                            string newFileName = System.IO.Path.GetFileNameWithoutExtension(FileName) + fileIndex2.ToString() + System.IO.Path.GetExtension(FileName);
                            path = System.IO.Path.Combine(folder, newFileName);
                            fileIndex2++;
                        } while (File.Exists(path));
                        break;
                    default:
                        break;
                }
            }
          
            return path;
        }

        /// <summary>
        /// Write access is tested by creating and deleting test_Permissions.txt; any exception
        /// while doing so gives false.
        /// </summary>
        public static bool CheckWritePermissionsInApplicationDataFolder()
        {
            //get the folder of the application data...
            var applicationDataFolder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);

            // Only the resource defaults are used here, not the configured names, so the probed
            // folder can differ from the one GetFileName resolves.
            var defaultProductSubFolder = System.IO.Path.Combine(Resources.ApplicationData_ProductF47, Resources.ApplicationData_SubProductF47);

            string currentFolder = System.IO.Path.Combine(applicationDataFolder, defaultProductSubFolder);
          
            string path1 = currentFolder + "\\test_Permissions.txt";
            
            // When that folder does not exist yet, the application data root is probed instead.
            if (System.IO.Directory.Exists(currentFolder))
            {
                try
                {
                    using (FileStream stream = new FileStream(path1, FileMode.Create))
                    using (TextWriter test_Permissions = new StreamWriter(stream))
                    {
                        test_Permissions.WriteLine("some text");
                    }
                    System.IO.File.Delete(path1);
                }
                catch (System.UnauthorizedAccessException)
                {
                    return false;
                }
                catch (Exception)
                {
                    return false;
                }

            }
            else
            {
                path1 = applicationDataFolder + "\\test_Permissions.txt";
                try
                {
                    using (FileStream stream = new FileStream(path1, FileMode.Create))
                    using (TextWriter test_Permissions = new StreamWriter(stream))
                    {
                        test_Permissions.WriteLine("sometext");
                    }
                    System.IO.File.Delete(path1);
                }
                catch (System.UnauthorizedAccessException)
                {
                    return false;
                }
                catch (Exception)
                {
                    return false;
                }

            }
            return true;
        }

        /// <summary>
        /// Same probe as above for a caller-supplied folder; the probe runs only when the folder
        /// exists.
        /// </summary>
        public static bool CheckWritePermissionsInApplicationDataFolder(string folder)
        {
            string path1 = folder + "\\test_Permissions.txt";
            
            
            if (System.IO.Directory.Exists(folder))
            {
                try
                {
                    using (FileStream stream = new FileStream(path1, FileMode.Create))
                    using (TextWriter test_Permissions = new StreamWriter(stream))
                    {
                        test_Permissions.WriteLine("some text");
                    }
                    System.IO.File.Delete(path1);
                }
                catch (System.UnauthorizedAccessException)
                {
                    return false;
                }
                catch (Exception)
                {
                    return false;
                }

            }
            return true;
        }

        /// <summary>
        /// Verifies if the file is deserializable to the specified Type and if the file is deserialized the object is returned
        /// </summary>
        public static Object DeserializeXml(Type oSerializationClass, string sFileName, bool catchExceptions)
        {
            // The exception filter catches only when catchExceptions is true; with false, path or
            // deserialization errors propagate to the caller.
            try
            {
                var path = GetFileName(sFileName, false);

                if (System.IO.File.Exists(path))
                {
                    return Serializer.DeserializeXml(oSerializationClass, path, false, false);
                }
                else
                {
                    return null;
                }
            }
            catch (Exception) when (catchExceptions)
            {
                return null;
            }
        }

        /// <summary>
        /// The full path is used as given; the flag is passed on as the deserializer's fourth
        /// argument.
        /// </summary>
        public static Object DeserializeXmlFromPath(Type oSerializationClass, string fullPath, bool useCanDeserializeToCheck = false)
        {
            if (System.IO.File.Exists(fullPath))
            {
                return Serializer.DeserializeXml(oSerializationClass, fullPath, false, useCanDeserializeToCheck);
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Resolves with None, so neither the file nor its folders are deleted; missing folder
        /// levels are still created by GetFileName.
        /// </summary>
        public static string GetFilePath(string sFileName)
        {
            return GetFileName(sFileName, false);
        }

        /// <summary>
        /// Both names are resolved under the application data folder, and the new target is deleted
        /// first so that File.Copy, which does not overwrite here, can succeed.
        /// </summary>
        public static void RenameFile(string pathOld, string pathNew)
        {
            // Every exception is swallowed: if the copy fails the old file remains, and if only
            // the delete fails both files remain.
            try
            {
                string pathOld1 = GetFileName(pathOld, false);
                string pathNew1 = ApplicationData.GetFileName(pathNew, true);
                System.IO.File.Copy(pathOld1, pathNew1);
                System.IO.File.Delete(pathOld1);
            }
            catch (Exception)
            {
            }
        }

        public static void SerializeXmlWithPath(Object oSerializationObject, string fullPath)
        {
            Serializer.SerializeXml(oSerializationObject, fullPath);
        }

        /// <summary>
        /// When the target exists, the XML is written to a temp file, the original creation and
        /// last-write times are stamped onto it, and it is copied over the target; any failure
        /// falls back to a plain overwrite.
        /// </summary>
        public static void SerializeXmlWithPreservedDates(Object oSerializationObject, string fullPath)
        {
            if (System.IO.File.Exists(fullPath))
            {
                try
                {
                    string tempFullName = FileNameUtils.GetFileTempName(fullPath);

                    DateTime lastWriteTime = FileInfoUtils.GetLastWriteTime(fullPath);
                    DateTime creationTime = FileInfoUtils.GetCreationTime(fullPath);

                    Serializer.SerializeXml(oSerializationObject, tempFullName);

                    FileInfoUtils.SetCreationTime(tempFullName, creationTime);
                    FileInfoUtils.SetLastWriteTime(tempFullName, lastWriteTime);

                    InputOutputUtilities.CopyFile(tempFullName, fullPath);
                    InputOutputUtilities.DeleteFile(tempFullName);
                }
                catch
                {
                    Serializer.SerializeXml(oSerializationObject, fullPath);
                }
            }
            else
            {
                Serializer.SerializeXml(oSerializationObject, fullPath);
            }
        }

        /// <summary>
        /// Same composition as GetFilePath without a file name; nothing is created.
        /// </summary>
        public static string GetFolderPath(string productFolder, string subProductFolder)
        {
            string folder = System.IO.Path.Combine(productFolder, subProductFolder);
            return System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), folder);

        }

        /// <summary>
        /// Errors such as a locked file or a missing folder are ignored.
        /// </summary>
        public static void DeleteFileByFullPath(string fullPath)
        {
            try
            {
                System.IO.File.Delete(fullPath);
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// The destination is resolved with Delete, so an earlier copy is replaced; on any failure
        /// an empty string is returned instead of the path.
        /// </summary>
        public static string CopyFile2IsolatedStorage(string sourceFullFileName, string destinationFileName)
        {
            string path = GetFileName(destinationFileName, true);
            try
            {
                System.IO.File.Copy(sourceFullFileName, path);
                return path;
            }
            catch
            {

            }
            return string.Empty;

        }

        /// <summary>
        /// Clears earlier entries for this component first, then stores libraryPath under the "T4B
        /// "-prefixed name and writes the dictionary back to Revit.
        /// </summary>
        public static void SetLibraryPaths(Autodesk.Revit.UI.UIControlledApplication application, string displayName, string libraryPath)
        {
            RemoveFromLibraryPath(application, displayName);
            var libraryPaths = application.ControlledApplication.GetLibraryPaths();

            // The key is prefixed after the removal call, which itself checks the plain, "T4B "
            // and "T4R " forms.
            displayName = "T4B " + displayName;
            foreach (KeyValuePair<string, string> keyValuePair in libraryPaths)
            {
                if (keyValuePair.Key.Equals(displayName))
                {
                    if (!keyValuePair.Value.Equals(libraryPath))
                    {
                        libraryPaths.Remove(keyValuePair);
                        libraryPaths.Add(displayName, libraryPath);
                        application.ControlledApplication.SetLibraryPaths(libraryPaths);
                    }
                    return;
                }
            }
            libraryPaths.Add(displayName, libraryPath);
            application.ControlledApplication.SetLibraryPaths(libraryPaths);
        }
        public static void RemoveLibraryPath(Autodesk.Revit.UI.UIControlledApplication application, string displayName, string libraryPath)
        {
 
        }

        /// <summary>
        /// Removes the plain, "T4B " and "T4R " keys for the name; the dictionary goes back to
        /// Revit only if one was found, and any exception is ignored.
        /// </summary>
        public static void RemoveFromLibraryPath(Autodesk.Revit.UI.UIControlledApplication application, string displayName)
        {
            try
            {
                var libraryPaths = application.ControlledApplication.GetLibraryPaths();
                string newDisplayName = "T4B " + displayName;
                bool foundLibrary = false;
                if (libraryPaths.ContainsKey(displayName))
                {
                    libraryPaths.Remove(displayName);
                    foundLibrary = true;
                }
                if (libraryPaths.ContainsKey(newDisplayName))
                {
                    libraryPaths.Remove(newDisplayName);
                    foundLibrary = true;
                }
                newDisplayName = "T4R " + displayName;
                if (libraryPaths.ContainsKey(newDisplayName))
                {
                    libraryPaths.Remove(newDisplayName);
                    foundLibrary = true;
                }
                if (foundLibrary)
                {
                    application.ControlledApplication.SetLibraryPaths(libraryPaths);
                }
            }
            catch
            { }
        }

        #endregion /Generic data access methods
    }
}
