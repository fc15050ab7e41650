/*
 * One folder and a file-name pattern that RefreshIndexedFiles scans recursively.
 */
namespace QRun
{
    public class Indexation
    {
        public string FolderPath { get; set; }

        public string FileExtentions { get; set; }
    }
}
