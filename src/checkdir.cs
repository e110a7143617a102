/*
 * Makes sure the data folder and its subfolders exist, relative to the current working directory.
 */
namespace PelraLio
{
    class checkdir
    {
        public checkdir()
        {
        }

        public void NewDirOk()
        {
            // CreateDirectory succeeds when a folder already exists, so repeat calls do no harm.
            System.IO.Directory.CreateDirectory("data");
            System.IO.Directory.CreateDirectory(@"data\xls");
            System.IO.Directory.CreateDirectory(@"data\listings");
            System.IO.Directory.CreateDirectory(@"data\document");
            System.IO.Directory.CreateDirectory(@"data\save");
            System.IO.Directory.CreateDirectory(@"data\control");
            System.IO.Directory.CreateDirectory(@"data\Statistics");
        }
    }
}
