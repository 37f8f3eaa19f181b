/*
 * Holds one file name string behind a read-write Name property.
 */
namespace FTPClient
{
    public class FTPFile
    {
        public FTPFile()
        {
        }

        private string name;

        public string Name
        {
            get { return name; }
            set { name = value; }
        }
    }
}
