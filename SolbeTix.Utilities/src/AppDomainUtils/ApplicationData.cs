/*
 * Builds paths to files and folders under the user's roaming ApplicationData folder, and in one
 * method LocalApplicationData, creating missing folders along the way. XML serialization,
 * deserialization, rename, copy and delete are wrapped around those paths. Folder names start from
 * resource defaults that ConfigAppDomain.GetValue can override by key, so the product and
 * sub-product folders depend on the configuration at call time. The file-name builders share one
 * collision policy, chosen by FileExistsAction. The serialize and deserialize helpers resolve
 * their target through these builders before calling Serializer, and the last region edits the
 * library-path dictionary of the running Revit application.
 */
using System;
using System.Security.Cryptography;
using System.IO;
using System.Windows.Forms;
using Autodesk.Revit.UI;
using SolbeTix.Utilities.FileUtils;

namespace SolbeTix.Utilities.AppDomainUtils;

public class ApplicationData
{
    /// <summary>
    /// How a path builder treats a file already at the computed path. None returns the path
    /// unchanged. Delete removes the existing file. AddIndex leaves it alone and moves on to the
    /// first free numbered name. DeleteOrAddIndex tries to delete and falls back to numbering only
    /// if the delete throws.
    /// </summary>
    public enum FileExistsAction
    {
        None,
        Delete,
        DeleteOrAddIndex,
        AddIndex
    }

    /// <summary>
    /// Maps true to Delete and false to None, so the numbering modes can be reached only through
    /// the FileExistsAction overload.
    /// </summary>
    public static string GetFileName(string FileName, bool DeleteIfExist)
    {
        return GetFileName(FileName, DeleteIfExist ? FileExistsAction.Delete : FileExistsAction.None);
    }
    public static string GetFileNameInToolsFolder(string FileName, bool DeleteIfExist)
    {
        return GetFileNameInToolsFolder(FileName, DeleteIfExist ? FileExistsAction.Delete : FileExistsAction.None);
    }

    /// <summary>
    /// Builds ApplicationData\product\sub-product without touching the disk.
    /// </summary>
    public static string GetApplicationDataAndToolFolder()
    {
        string strPath = Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData);
        string productH49 = SolbeTix.Utilities.Properties.Resources.ApplicationData_ProductH49;
        string subProductH49 = SolbeTix.Utilities.Properties.Resources.ApplicationData_SubProductH49;
        productH49 = ConfigAppDomain.GetValue("ApplicationData_ProductH49", productH49);
        subProductH49 = ConfigAppDomain.GetValue("ApplicationData_SubProductH49", subProductH49);
        // This lookup runs after the plain sub-product key, so a value under the _HACK key wins
        // over ApplicationData_SubProductH49.
        subProductH49 = ConfigAppDomain.GetValue("ApplicationData_SubProductH49_HACK", subProductH49);
        string newPath = Path.Combine(productH49, subProductH49);
        return Path.Combine(strPath, newPath);
    }
    /// <summary>
    /// Method to get a folder in the tool folder from the users appdata folder 
    /// and create it if it doesn't exist
    /// </summary>
    /// <param name="folderName">name of the folder</param>
    /// <returns>the path of the folder</returns>
    public static string GetFolderInApplicationDataAndToolFolder(string folderName, bool createIfNotExist = true)
    {
        // This always uses the configured product and sub-product folders, unlike the toolName
        // overload below.
        string folderPath = ApplicationData.GetApplicationDataAndToolFolder();
        // Path.Combine returns folderName alone when it is an absolute path, so the result is then
        // not under the tool folder.
        folderPath = Path.Combine(folderPath, folderName);
        if (createIfNotExist && !InputOutputUtilities.DirectoryExists(folderPath))
        {
            InputOutputUtilities.CreateDirectory(folderPath);
        }

        return folderPath;
    }

    /// <summary>
    /// Method to get a tool folder from the users appdata folder 
    /// and create it if it doesn't exist
    /// </summary>
    /// <param name="toolName">name of the tool folder</param>
    /// <param name="createIfNotExist">create if it doesn't exist</param>
    /// <returns>the path of the folder</returns>
    public static string GetApplicationDataAndToolFolder(string toolName, bool createIfNotExist = false)
    {
        string strPath = Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData);
        string productH49 = SolbeTix.Utilities.Properties.Resources.ApplicationData_ProductH49;
        productH49 = ConfigAppDomain.GetValue("ApplicationData_ProductH49", productH49);
        // The caller's toolName takes the place of the configured sub-product, and no sub-product
        // keys are read. Creation is off by default here, the opposite of
        // GetFolderInApplicationDataAndToolFolder.
        string subProductH49 = toolName;
        string newPath = Path.Combine(productH49, subProductH49);
        string finalPath = Path.Combine(strPath, newPath);
        if (createIfNotExist && !InputOutputUtilities.DirectoryExists(finalPath))
        {
            InputOutputUtilities.CreateDirectory(finalPath);
        }

        return finalPath;
    }
    /// <summary>
    /// Path --> T4R --> "Framing" ... (.t4r) ;
    /// </summary>
    /// <param name="t4rName">"Tools4Wood" or "Tools4Steel" or smth... (could check t4B Content updater (while it uses appdata) property)</param>
    /// <param name="toolWithVersionName">"Framing"</param>
    public static string GetApplicationDataAndToolFolder(string t4rName, string toolWithVersionName)
    {
        // Raw ApplicationData\t4rName\toolWithVersionName, with no configuration lookup and no
        // folder creation.
        string newPath = Path.Combine(t4rName, toolWithVersionName);
        return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), newPath);
    }

    public static string GetApplicationData()
    {
        string strPath = Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData);
        string productH49 = SolbeTix.Utilities.Properties.Resources.ApplicationData_ProductH49;
        // Only the product level is returned, so it is the parent of every path built by
        // GetFileName.
        productH49 = ConfigAppDomain.GetValue("ApplicationData_ProductH49", productH49);
        return Path.Combine(strPath, productH49);
    }

    /// <summary>Получение полного пути до файла в папке 
    /// "Данные приложения" пользователя.
    /// </summary>
    /// <param name="FileName">Имя папки и файла </param>
    /// <param name="fileExistsAction">Что делать, если уже существует
    /// папка\файл с тем же именем</param>
    /// <returns>Полный путь</returns>
    public static string GetFileName(string FileName, FileExistsAction fileExistsAction)
    {
        // Every later step, including the numbered names, uses the prepared value rather than the
        // raw argument.
        FileName = StringUtils.PrepareFileName(FileName);

        string strPath = Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData);
        string productH49 = SolbeTix.Utilities.Properties.Resources.ApplicationData_ProductH49;
        string subProductH49 = SolbeTix.Utilities.Properties.Resources.ApplicationData_SubProductH49;
        string defProductH49 = ConfigAppDomain.GetValue("ApplicationData_ProductH49", productH49);
        string defSubProductH49 = ConfigAppDomain.GetValue("ApplicationData_SubProductH49", subProductH49);

        // In this mode the sub-product falls back to the resource value when the StaticFolder key
        // is absent, not to the value just read from ApplicationData_SubProductH49.
        if (ConfigAppDomain.IsWoodFramingCltOrSmartDocumentation())
            defSubProductH49 = ConfigAppDomain.GetValue("ApplicationData_SubProductH49StaticFolder", subProductH49);

        // The _HACK key overrides whichever sub-product was chosen above.
        defSubProductH49 = ConfigAppDomain.GetValue("ApplicationData_SubProductH49_HACK", defSubProductH49);

        string newPath = Path.Combine(defProductH49, defSubProductH49);

        // FileName may carry subfolders. With product "P", sub-product "S" and FileName
        // "Cfg\\a.xml", these three lines give newPath "P\\S\\Cfg" and shortFileName "a.xml".
        string sFileName = Path.Combine(newPath, FileName);
        string shortFileName = Path.GetFileName(sFileName);
        newPath = Path.GetDirectoryName(sFileName);

        string fullFolder = Path.Combine(strPath, newPath);

        if (!Directory.Exists(fullFolder))
        {
            // Walks the relative part one segment at a time from the ApplicationData root and
            // creates each missing level, so nested subfolders in FileName exist before the file
            // path is returned.
            string[] folders = newPath.Split('\\');
            string tempPath = strPath;
            foreach (string folder in folders)
            {
                tempPath = Path.Combine(tempPath, folder);
                if (!Directory.Exists(tempPath))
                {
                    Directory.CreateDirectory(tempPath);
                }
            }
        }
        string fullFile = fullFolder + "\\" + shortFileName;
        if (File.Exists(fullFile))
        {
            switch (fileExistsAction)
            {
                case FileExistsAction.Delete:
                    InputOutputUtilities.DeleteFile(fullFile);
                    break;
                // Only an exception from File.Delete, such as the IOException raised when the file
                // is open elsewhere, leads to a numbered name. A successful delete keeps the
                // original path.
                case FileExistsAction.DeleteOrAddIndex:
                    try
                    {
                        File.Delete(fullFile);
                    }
                    catch (System.Exception)
                    {
                        // The number is appended straight to the base name, starting at 1. If
                        // a.xml and a1.xml both exist, the loop tries a1.xml and then returns
                        // a2.xml. Only a path is produced; no file is created here.
                        int index = 1;
                        do
                        {
                            string sf =
                                Path.GetFileNameWithoutExtension(FileName) +
                                index.ToString() +
                                Path.GetExtension(FileName);

                            fullFile = Path.Combine(fullFolder, sf);
                            index++;
                        }
                        while (File.Exists(fullFile));
                    }
                    break;
                // The existing file is never touched. The loop keeps counting until File.Exists is
                // false for the candidate.
                case FileExistsAction.AddIndex:
                    int i = 1;
                    do
                    {
                        string sf =
                            Path.GetFileNameWithoutExtension(FileName) +
                            i.ToString() +
                            Path.GetExtension(FileName);

                        fullFile = Path.Combine(fullFolder, sf);
                        i++;
                    }
                    while (File.Exists(fullFile));
                    break;
            }
        }
        return fullFile;
    }

    /// <summary>
    /// Like GetFileName, but rooted at LocalApplicationData with a caller-given Folder and no
    /// configuration lookup.
    /// </summary>
    public static string GetFileNameInUserLocal(string Folder, string FileName, FileExistsAction fileExistsAction)
    {
        string strPath = Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData);
        string f = Path.Combine(strPath, Folder);
        if (!Directory.Exists(f))
        {
            string[] folders = Folder.Split('\\');
            string tempPath = strPath;
            for (int i = 0; i < folders.Length; i++)
            {
                // Segments are joined with a literal backslash. Each missing level under the local
                // root is created in order.
                tempPath = tempPath + "\\" + folders[i];
                if (!Directory.Exists(tempPath))
                {
                    Directory.CreateDirectory(tempPath);
                }
            }
        }
        string fullFile = Path.Combine(f, FileName);
        // Only Delete acts here. AddIndex and DeleteOrAddIndex return the existing path unchanged.
        if (File.Exists(fullFile) && fileExistsAction == FileExistsAction.Delete)
        {
            InputOutputUtilities.DeleteFile(fullFile);
        }
        return fullFile;
    }

    public static string GetFileNameInFolder(string FileName, string Folder, FileExistsAction fileExistsAction)
    {
        // The directory part of FileName is created under Folder. GetDirectoryName can return
        // null, which the ?? turns into an empty segment. For Folder "C:\\D" and FileName
        // "x\\f.txt", C:\\D\\x is created and the result is C:\\D\\x\\f.txt, or C:\\D\\x\\f1.txt
        // when numbering applies.
        if (!Directory.Exists(Path.Combine(Folder, Path.GetDirectoryName(FileName) ?? string.Empty)))
        {
            string[] folders = (Path.GetDirectoryName(FileName) ?? string.Empty).Split('\\');
            string tempPath = Folder;
            for (int i = 0; i < folders.Length; i++)
            {
                tempPath = tempPath + "\\" + folders[i];
                if (!Directory.Exists(tempPath))
                {
                    Directory.CreateDirectory(tempPath);
                }
            }
        }
        string fullFile = Folder + "\\" + FileName;
        if (File.Exists(fullFile))
        {
            switch (fileExistsAction)
            {
                case FileExistsAction.Delete:
                    InputOutputUtilities.DeleteFile(fullFile);
                    break;
                case FileExistsAction.DeleteOrAddIndex:
                    try
                    {
                        File.Delete(fullFile);
                    }
                    catch (System.Exception)
                    {
                        int index = 1;
                        do
                        {
                            string sf =
                                Path.GetFileNameWithoutExtension(FileName) +
                                index.ToString() +
                                Path.GetExtension(FileName);

                            // Numbered names keep the subfolder from FileName, so they sit beside
                            // the original file.
                            fullFile = Path.Combine(Folder, Path.GetDirectoryName(FileName), sf);
                            index++;
                        }
                        while (File.Exists(fullFile));
                    }
                    break;
                case FileExistsAction.AddIndex:
                    int i = 1;
                    do
                    {
                        string sf =
                            Path.GetFileNameWithoutExtension(FileName) +
                            i.ToString() +
                            Path.GetExtension(FileName);
                        fullFile = Path.Combine(Folder, Path.GetDirectoryName(FileName), sf);
                        i++;
                    }
                    while (File.Exists(fullFile));
                    break;
            }
        }
        return fullFile;
    }


    /// <summary>
    /// Returns only the configured product folder name, not a path. It uses the same key and
    /// resource default as the path builders.
    /// </summary>
    public static string GetToolNameFolderName()
    {
        string productH49 = SolbeTix.Utilities.Properties.Resources.ApplicationData_ProductH49;
        return ConfigAppDomain.GetValue("ApplicationData_ProductH49", productH49);
    }

    /// <summary>
    /// Creates each backslash-separated segment of FolderName under Folder and returns the combined
    /// path.
    /// </summary>
    public static string GetFolderNameInFolder(string FolderName, string Folder, FileExistsAction fileExistsAction)
    {
        string folderFullName = Path.Combine(Folder, FolderName);
        if (!Directory.Exists(folderFullName))
        {
            string[] folders = FolderName.Split('\\');
            string tempPath = Folder;
            for (int i = 0; i < folders.Length; i++)
            {
                tempPath = tempPath + "\\" + folders[i];
                if (!Directory.Exists(tempPath))
                {
                    Directory.CreateDirectory(tempPath);
                }
            }
        }
        return folderFullName;
    }

    /// <summary>
    /// Resolves directly under the product folder, skipping the sub-product folder. Unlike
    /// GetFileName, it does not prepare the name or read the static-folder key.
    /// </summary>
    public static string GetFileNameInToolsFolder(string FileName, FileExistsAction fileExistsAction)
    {
        string strPath = Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData);
        string productH49 = SolbeTix.Utilities.Properties.Resources.ApplicationData_ProductH49;
        productH49 = ConfigAppDomain.GetValue("ApplicationData_ProductH49", productH49);
        string f = Path.Combine(strPath, productH49);
        if (!Directory.Exists(f))
        {
            // The product value may itself contain backslashes, so each of its segments is created
            // in turn. Subfolders inside FileName are not created here.
            string[] folders = productH49.Split('\\');
            string tempPath = strPath;
            for (int i = 0; i < folders.Length; i++)
            {
                tempPath = tempPath + "\\" + folders[i];
                if (!Directory.Exists(tempPath))
                {
                    Directory.CreateDirectory(tempPath);
                }
            }
        }
        string fullFile = f + "\\" + FileName;
        if (File.Exists(fullFile))
        {
            switch (fileExistsAction)
            {
                case FileExistsAction.Delete:
                    InputOutputUtilities.DeleteFile(fullFile);
                    break;
                case FileExistsAction.DeleteOrAddIndex:
                    try
                    {
                        File.Delete(fullFile);
                    }
                    catch (System.Exception)
                    {
                        int index = 1;
                        do
                        {
                            string sf =
                                Path.GetFileNameWithoutExtension(FileName) +
                                index.ToString() +
                                Path.GetExtension(FileName);

                            fullFile = Path.Combine(f, Path.GetDirectoryName(FileName), sf);
                            index++;
                        }
                        while (File.Exists(fullFile));
                    }
                    break;
                case FileExistsAction.AddIndex:
                    int i = 1;
                    do
                    {
                        string sf =
                            Path.GetFileNameWithoutExtension(FileName) +
                            i.ToString() +
                            Path.GetExtension(FileName);
                        fullFile = Path.Combine(f, Path.GetDirectoryName(FileName), sf);
                        i++;
                    }
                    while (File.Exists(fullFile));
                    break;
            }
        }
        return fullFile;
    }

    /// <summary>сериализация объекта
    ///
    /// </summary>
    /// <param name="oSerializationObject">сериализуемый объект</param>
    /// <param name="sFileName">имя файла сериализации</param>
    public static void SerializeXml(object oSerializationObject, string sFileName)
    {
        // Resolving with true deletes any previous file at the target before Serializer writes it.
        // It also creates the folder chain.
        string sFileNameForLoad = GetFileName(sFileName, true);
        SolbeTix.Utilities.SerializationUtils.Serializer.SerializeXml(oSerializationObject, sFileNameForLoad);
    }

    /// <summary>сериализация объекта
    ///
    /// </summary>
    /// <param name="oSerializationObject">сериализуемый объект</param>
    /// <param name="sFileName">имя файла сериализации</param>
    public static void SerializeXml(
        object oSerializationObject,
        string sFileName,
        string productFolder,
        string subProductFolder)
    {
        // The caller's product and sub-product names are used as given, bypassing configuration.
        // The folder chain is created before GetFullPath removes any old file.
        string newFolder = Path.Combine(productFolder, subProductFolder);
        string strPath = Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData);
        string folder = Path.Combine(strPath, newFolder);
        if (!Directory.Exists(folder))
        {
            string[] folders = newFolder.Split('\\');
            string tempPath = strPath;
            for (int i = 0; i < folders.Length; i++)
            {
                tempPath = tempPath + "\\" + folders[i];
                if (!Directory.Exists(tempPath))
                {
                    Directory.CreateDirectory(tempPath);
                }
            }
        }
        string sFileNameForSave = GetFullPath(folder, sFileName, FileExistsAction.Delete);
        SolbeTix.Utilities.SerializationUtils.Serializer.SerializeXml(oSerializationObject, sFileNameForSave);
    }

    public static void DeleteFile(string sFileName)
    {
        // Resolving with true already deletes an existing file at the configured path and creates
        // its folder chain.
        InputOutputUtilities.DeleteFile(GetFileName(sFileName, true));
    }

    /// <summary>Десериализация объекта
    ///
    /// </summary>
    /// <param name="oSerializationClass">десериализуемый класс</param>
    /// <param name="sFileName">имя файла для десериализации</param>
    /// <returns>объект десериализации</returns>
    public static object DeserializeXml(System.Type oSerializationClass, string sFileName)
    {
        // Even this read creates the folder chain, because GetFileName does so. A missing file
        // yields null instead of an exception.
        string sFileNameForSave = GetFileName(sFileName, false);
        if (File.Exists(sFileNameForSave))
        {
            return SolbeTix.Utilities.SerializationUtils.Serializer.DeserializeXml(
                oSerializationClass,
                sFileNameForSave,
                false,
                false);
        }
        return null;
    }

    /// <summary>Десериализация объекта
    ///
    /// </summary>
    /// <param name="oSerializationClass">десериализуемый класс</param>
    /// <param name="sFileName">имя файла для десериализации</param>
    /// <returns>объект десериализации</returns>
    public static object DeserializeXml(
        System.Type oSerializationClass,
        string sFileName,
        string productFolder,
        string subProductFolder)
    {
        string newFolder = Path.Combine(productFolder, subProductFolder);
        string folder = Path.Combine(Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData),
            newFolder);
        // This read creates no folders. GetFullPath with None only joins the folder and the file
        // name.
        string sFileNameForSave = GetFullPath(folder, sFileName, FileExistsAction.None);
        if (File.Exists(sFileNameForSave))
        {
            return SolbeTix.Utilities.SerializationUtils.Serializer.DeserializeXml(
                oSerializationClass,
                sFileNameForSave,
                false,
                false);
        }
        return null;
    }

    /// <summary>Сериализация\десериализация из папки
    /// "Application Data" не используется!
    /// </summary>
    /// <param name="sFileName">Имя файла</param>
    /// <returns>путь до файла</returns>
    public static string GetFilePath(string sFileName, string productFolder, string subProductFolder)
    {
        string newFolder = Path.Combine(productFolder, subProductFolder);
        string folder = Path.Combine(Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData),
            newFolder);
        // A pure path computation that neither deletes nor creates anything.
        return GetFullPath(folder, sFileName, FileExistsAction.None);
    }

    /// <summary>
    /// Applies the FileExistsAction rules to folder\FileName without creating folders. FileName may
    /// include a subfolder, and numbered candidates are placed in that subfolder.
    /// </summary>
    public static string GetFullPath(string folder, string FileName, FileExistsAction fileExistsAction)
    {
        string strPath = folder + "\\" + FileName;
        if (File.Exists(strPath))
        {
            switch (fileExistsAction)
            {
                case FileExistsAction.Delete:
                    InputOutputUtilities.DeleteFile(strPath);
                    break;
                case FileExistsAction.DeleteOrAddIndex:
                    try
                    {
                        File.Delete(strPath);
                    }
                    catch (System.Exception)
                    {
                        int index = 1;
                        do
                        {
                            string sf =
                                Path.GetFileNameWithoutExtension(FileName) +
                                index.ToString() +
                                Path.GetExtension(FileName);

                            strPath = Path.Combine(folder, Path.GetDirectoryName(FileName), sf);
                            index++;
                        }
                        while (File.Exists(strPath));
                    }
                    break;
                case FileExistsAction.AddIndex:
                    int i = 1;
                    do
                    {
                        string sf =
                            Path.GetFileNameWithoutExtension(FileName) +
                            i.ToString() +
                            Path.GetExtension(FileName);
                        strPath = Path.Combine(folder, Path.GetDirectoryName(FileName), sf);
                        i++;
                    }
                    while (File.Exists(strPath));
                    break;
            }
        }
        return strPath;
    }

    /// <summary>The method checks the write permissions in the "ApplicationData" of the Windows user.
    /// </summary>
    public static bool CheckWritePermissionsInApplicationDataFolder()
    {
        // Reads the resource folder names directly, so configuration overrides are ignored in this
        // check.
        string strPath = Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData);
        string folder = Path.Combine(
            SolbeTix.Utilities.Properties.Resources.ApplicationData_ProductH49,
            SolbeTix.Utilities.Properties.Resources.ApplicationData_SubProductH49);
        string f = Path.Combine(strPath, folder);
        string path = f + "\\test_Permissions.txt";
        // Probes the sub-product folder when it exists, and the ApplicationData root otherwise.
        // FileMode.Create overwrites any file already named test_Permissions.txt. Any exception
        // during the write or the delete yields false.
        if(Directory.Exists(f))
        {
            try
            {
                using (FileStream test = new FileStream(path, FileMode.Create))
                {
                    using (TextWriter tw = new StreamWriter(test))
                    {
                        tw.WriteLine("some text");
                    }
                }

                File.Delete(path);
            }
            catch (UnauthorizedAccessException)
            {
                return false;
            }
            catch (System.Exception)
            {
                return false;
            }
        }
        else
        {
            path = strPath + "\\test_Permissions.txt";
            try
            {
                using (FileStream test = new FileStream(path, FileMode.Create))
                {
                    using (TextWriter tw = new StreamWriter(test))
                    {
                        tw.WriteLine("sometext");
                    }
                }
                File.Delete(path);
            }
            catch (UnauthorizedAccessException)
            {
                return false;
            }
            catch (System.Exception)
            {
                return false;
            }
        }
        return true;
    }

    /// <summary>The method checks the write permissions in the given folder.
    /// </summary>
    public static bool CheckWritePermissionsInApplicationDataFolder(string folder)
    {
        string path = folder + "\\test_Permissions.txt";
        // When the folder does not exist, nothing is probed and the result is true.
        if (Directory.Exists(folder))
        {
            try
            {
                using (FileStream test = new FileStream(path, FileMode.Create))
                {
                    using (TextWriter tw = new StreamWriter(test))
                    {
                        tw.WriteLine("some text");
                    }
                }

                File.Delete(path);
            }
            catch (UnauthorizedAccessException)
            {
                return false;
            }
            catch (System.Exception)
            {
                return false;
            }
        }
        return true;
    }

    /// <summary>
    /// With catchExceptions, every exception is swallowed and turned into null; without it, it
    /// reaches the caller.
    /// </summary>
    public static object DeserializeXml(System.Type oSerializationClass, string sFileName, bool catchExceptions)
    {
        try
        {
            // A missing file also returns null, so with catchExceptions set the caller cannot tell
            // a missing file from a failed read.
            string sFileNameForSave = GetFileName(sFileName, false);
            if (File.Exists(sFileNameForSave))
            {
                return SolbeTix.Utilities.SerializationUtils.Serializer.DeserializeXml(
                    oSerializationClass,
                    sFileNameForSave,
                    false,
                    false);
            }
        }
        catch (System.Exception) when (catchExceptions)
        {
        }
        return null;
    }

    public static object DeserializeXmlFromPath(
        System.Type oSerializationClass,
        string fullPath,
        bool useCanDeserializeToCheck = false)
    {
        // No folder resolution happens here. The fourth Serializer argument comes from the caller,
        // while the other overloads pass false.
        if (File.Exists(fullPath))
        {
            return SolbeTix.Utilities.SerializationUtils.Serializer.DeserializeXml(
                oSerializationClass,
                fullPath,
                false,
                useCanDeserializeToCheck);
        }
        return null;
    }

    public static string GetFilePath(string sFileName)
    {
        // Same as GetFileName with None, so the folder chain is created as a side effect.
        return GetFileName(sFileName, false);
    }

    /// <summary>
    /// The copy overwrites the target, so an existing target is only replaced once the copy
    /// succeeds. If anything throws, both files stay and no error surfaces.
    /// </summary>
    public static void RenameFile(string pathOld, string pathNew)
    {
        try
        {
            // Both names are resolved relative to the configured folder, which creates both folder
            // chains before the copy.
            string sFileNameForSave = GetFileName(pathOld, false);
            string newFileNameForSave = GetFileName(pathNew, false);
            File.Copy(sFileNameForSave, newFileNameForSave, true);
            File.Delete(sFileNameForSave);
        }
        catch (System.Exception)
        {
        }
    }

    public static void SerializeXmlWithPath(object oSerializationObject, string fullPath)
    {
        SolbeTix.Utilities.SerializationUtils.Serializer.SerializeXml(oSerializationObject, fullPath);
    }

    public static void SerializeXmlWithPreservedDates(object oSerializationObject, string fullPath)
    {
        if (File.Exists(fullPath))
        {
            try
            {
                // The object is written to a temporary file first. The original timestamps are
                // stamped onto it, and it is then copied over the target and removed.
                string tempFilePath = FileNameUtils.GetFileTempName(fullPath);

                // Both times are read before anything is written, because the serialization below
                // would change them.
                DateTime lwt = FileInfoUtils.GetLastWriteTime(fullPath);
                DateTime ct = FileInfoUtils.GetCreationTime(fullPath);

                SolbeTix.Utilities.SerializationUtils.Serializer.SerializeXml(oSerializationObject, tempFilePath);
                FileInfoUtils.SetCreationTime(tempFilePath, ct);
                FileInfoUtils.SetLastWriteTime(tempFilePath, lwt);

                InputOutputUtilities.CopyFile(tempFilePath, fullPath);
                InputOutputUtilities.DeleteFile(tempFilePath);
            }
            catch
            {
                // Any failure in the temporary-file sequence falls back to writing the target
                // directly, and the original timestamps are not reapplied.
                SolbeTix.Utilities.SerializationUtils.Serializer.SerializeXml(oSerializationObject, fullPath);
            }
        }
        else
        {
            SolbeTix.Utilities.SerializationUtils.Serializer.SerializeXml(oSerializationObject, fullPath);
        }
    }

    public static string GetFolderPath(string productFolder, string subProductFolder)
    {
        // Joins ApplicationData\product\sub-product with no configuration lookup and no folder
        // creation.
        string newFolder = Path.Combine(productFolder, subProductFolder);
        return Path.Combine(Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData),
            newFolder);
    }

    public static void DeleteFileByFullPath(string fullPath)
    {
        try
        {
            // Errors are swallowed, so a missing or locked file leaves no trace for the caller.
            File.Delete(fullPath);
        }
        catch (System.Exception)
        {
        }
    }

    public static string CopyFile2IsolatedStorage(string sourceFullFileName, string destinationFileName)
    {
        // Resolving with true removes an earlier copy, so File.Copy, which does not overwrite, can
        // succeed. On any failure the result is an empty string rather than an exception.
        string path = GetFileName(destinationFileName, true);
        try
        {
            File.Copy(sourceFullFileName, path);
            return path;
        }
        catch
        {
        }
        return string.Empty;
    }
    #region Revit UI tools

    public static void SetLibraryPaths(UIControlledApplication application, string displayName, string libraryPath)
    {
        RemoveFromLibraryPath(application, displayName); // SET NEW AND REMOVE OLD TOGETHER, USED IN RENAME T4B Placeholders
        
        // The dictionary is read again after the removal above, so it no longer holds the plain,
        // "T4B " or "T4R " entries for this name.
        System.Collections.Generic.IDictionary<string, string> libPaths =
            application.ControlledApplication.GetLibraryPaths();
        // The stored key carries the prefix. "Doors" is stored as "T4B Doors".
        displayName = "T4B " + displayName;

        foreach (var kvp in libPaths)
        {
            var sKey = kvp.Key;
            var value = kvp.Value;

            // A matching key is rewritten only when its path differs. The method returns either
            // way, so an entry already equal to libraryPath is left as is.
            if (sKey.Equals(displayName))
            {
                if (!value.Equals(libraryPath))
                {
                    libPaths.Remove(kvp);
                    libPaths.Add(displayName, libraryPath);
                    application.ControlledApplication.SetLibraryPaths(libPaths);
                }
                return;
            }
        }
        // Reached only when no key matched, so the entry is added and the whole dictionary is
        // written back.
        libPaths.Add(displayName, libraryPath);
        application.ControlledApplication.SetLibraryPaths(libPaths);
    }

    public static void RemoveLibraryPath(UIControlledApplication application, string displayName, string libraryPath)
    {

    }

    public static void RemoveFromLibraryPath(UIControlledApplication application, string displayName)
    {
        try
        {
            System.Collections.Generic.IDictionary<string, string> libPaths =
                application.ControlledApplication.GetLibraryPaths();
            string displ = "T4B " + displayName;
            bool libraryWasChanged = false;
            // Three key forms are checked: the bare name, "T4B " plus the name, and "T4R " plus
            // the name.
            if (libPaths.ContainsKey(displayName))
            {
                libPaths.Remove(displayName);
                libraryWasChanged = true;
            }
            if (libPaths.ContainsKey(displ))
            {
                libPaths.Remove(displ);
                libraryWasChanged = true;
            }
            displ = "T4R " + displayName;
            if (libPaths.ContainsKey(displ))
            {
                libPaths.Remove(displ);
                libraryWasChanged = true;
            }
            // The dictionary is written back only when an entry was removed. Any exception,
            // including one from SetLibraryPaths, is swallowed.
            if (libraryWasChanged)
            {
                application.ControlledApplication.SetLibraryPaths(libPaths);
            }
        }
        catch
        {
        }
    }
    #endregion
}
