/*
 * Static helpers for local files: the writers first create any missing directories through
 * CheckDirectory, and the readers return an empty string when the file does not exist.
 */
using System;
using System.Text;
using System.IO;


public class FileApp
{
    public static void WriteFileToDisk(string path, string content)
    {
        CheckDirectory(Path.GetDirectoryName(path));
        File.WriteAllText(path, content);
    }

    /// <summary>
    /// Either returns true or rethrows the exception; the finally block closes both streams in
    /// either case.
    /// </summary>
    public static bool WriteFileToDisk(string path, byte[] content)
    {
        bool success = false;

        MemoryStream memoryStream = null;
        FileStream fileStream = null;

        try
        {
            CheckDirectory(Path.GetDirectoryName(path));

            memoryStream = new MemoryStream(content);
            // Create truncates an existing file, so writing fewer bytes than it holds
            // leaves none of its old tail in place.
            fileStream = new FileStream(path, FileMode.Create, FileAccess.ReadWrite, FileShare.ReadWrite);
            memoryStream.WriteTo(fileStream);

            success = true;
        }
        catch (Exception)
        {
            throw;
        }
        finally
        {
            if (memoryStream != null)
            {
                memoryStream.Close();
                memoryStream.Dispose();
                memoryStream = null;
            }

            if (fileStream != null)
            {
                fileStream.Close();
                fileStream.Dispose();
                fileStream = null;
            }
        }
        return success;
    }

    public static void AppendTextToFile(string path, string content)
    {
        CheckDirectory(Path.GetDirectoryName(path));
        File.AppendAllText(path, content);
    }

    /// <summary>
    /// 检查路径是否存在，不存在则创建
    /// </summary>
    /// <param name="path"></param>
    public static void CheckDirectory(string path)
    {
        // A null or empty directory part comes from a bare file name or a root path, so there is
        // nothing to create.
        if (string.IsNullOrEmpty(path))
        {
            return;
        }
        DirectoryInfo info = new DirectoryInfo(path);
        if (!info.Exists)
        {
            // Create also makes any missing parent directories.
            info.Create();
        }
    }

    public static string ReadLocalFileString(string path)
    {
        string content = string.Empty;
        if (File.Exists(path))
        {
            content = File.ReadAllText(path);
        }
        return content;
    }

    /// <summary>
    /// Line breaks are dropped, so "a\nb" reads as "ab". FileShare.ReadWrite allows the read while
    /// another writer holds the file open, and the text is decoded with the system default
    /// encoding.
    /// </summary>
    public static string ReadLocalFile(string path)
    {
        string content = string.Empty;

        if (File.Exists(path))
        {
            FileStream fs = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
            StreamReader sr = new StreamReader(fs, Encoding.Default);
            String line;
            while ((line = sr.ReadLine()) != null)
            {
                content += line;
            }
            sr.Close();
            sr.Dispose();
        }

        return content;
    }
}
