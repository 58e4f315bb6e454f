namespace Cutana
{
    /// <summary>
    /// Extracts a zip file into a folder; the folder is created when missing.
    /// </summary>
    public class Unzip
    {
        private string _ZipFile;
        private string _TargetFolder;

        public Unzip(string zipFile, string targetFolder)
        {
            _ZipFile = zipFile;
            _TargetFolder = targetFolder;
        }

        public void UnzipNow()
        {
            System.IO.Compression.ZipFile.ExtractToDirectory(_ZipFile, _TargetFolder);
        }
    }
}
