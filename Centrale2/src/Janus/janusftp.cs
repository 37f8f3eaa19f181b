/*
 * Wraps an FTP connection to one host, holding its address, two credential pairs, a connected flag
 * and the text of the last exception. open must succeed before getfile or sendfile, which return
 * -1 while the flag is false. Each method returns 0 or true on success and reports failure by
 * return value instead of throwing, saving the exception text.
 */
using System;
using FTPClient;

namespace Janus
{
    class JanusFTP
    {
        /// <summary>
        /// Transfer mode codes for getfile and sendfile; any value other than FILE_ASCII selects
        /// binary.
        /// </summary>
        public const int FILE_ASCII = 0;
        public const int FILE_BIN = 1;
        FTPConnection client;
        string janus_ip = "";
        /// <summary>
        /// Fallback credentials that open tries when the configured user and password fail.
        /// </summary>
        public string janus_user_default = "root";
        public string janus_pass_default = "<DEFAULT_PASSWORD>";
        public string janus_user = "";
        public string janus_pass = "";
        /// <summary>
        /// Set only by a successful open and cleared only by a successful close.
        /// </summary>
        public bool janus_status = false;
        string janus_error = "";

        public JanusFTP()
        {
            janus_ip = "";
            client = new FTPConnection();
        }

        public JanusFTP(string ip)
        {
            janus_ip = ip;
            client = new FTPConnection();
        }

        public int open()
        {
            return open("");
        }

        public int open(string ip)
        {
            // An empty argument keeps the address given earlier, so open() reuses the
            // constructor's address and returns -1 if none was ever set.
            if (ip != "") janus_ip = ip;

            if (janus_ip == "") return -1;
            try
            {
                // Any exception here, not only a rejected login, triggers the retry with the
                // default credentials.
                client.Open(janus_ip, janus_user, janus_pass, FTPMode.Passive);
            }
            catch
            {
                //si parte col few user del card
                try
                {
                    client.Open(janus_ip, janus_user_default, janus_pass_default, FTPMode.Passive);
                }
                catch (Exception e)
                {
                    janus_error = e.ToString();
                    return -1;
                }
            }

            janus_status = true;
            return 0;
        }

        public int close()
        {
            try
            {
                client.Close();
            }
            catch (Exception e)
            {
                janus_error = e.ToString();
                return -1;
            }
            janus_status = false;
            return 0;
        }

        /// <summary>
        /// Tests a path by making it the current remote directory, so a true result also leaves the
        /// session in that directory; janus_status is not checked here.
        /// </summary>
        public bool isdir(string dir)
        {
            try
            {
                client.SetCurrentDirectory(dir);
            }
            catch (Exception e)
            {
                janus_error = e.ToString();
                return false;
            }
            return true;
        }

        public int getfile(string filename, string dir, string localfile, int type)
        {
            if (!janus_status) return -1;
            FTPFileTransferType local;
            if (type == FILE_ASCII) local = FTPFileTransferType.ASCII;
            else local = FTPFileTransferType.Binary;

            try
            {
                // The directory change comes first, and if it fails no transfer is attempted.
                client.SetCurrentDirectory(dir);
            }
            catch (Exception e)
            {
                janus_error = e.ToString();
                return -1;
            }
            try
            {
                client.GetFile(filename, localfile, local);
            }
            catch (Exception e)
            {
                janus_error = e.ToString();
                return -1;
            }
            return 0;
        }
        public int sendfile(string filename, string dir, int type)
        {
            if (!janus_status) return -1;
            FTPFileTransferType local;
            if (type == FILE_ASCII) local = FTPFileTransferType.ASCII;
            else local = FTPFileTransferType.Binary;

            try
            {
                client.SetCurrentDirectory(dir);
            }
            catch (Exception e)
            {
                janus_error = e.ToString();
                return -1;
            }
            try
            {
                client.SendFile(filename, local);
            }
            catch (Exception e)
            {
                janus_error = e.ToString();
                return -1;
            }
            return 0;

        }

    }
}
