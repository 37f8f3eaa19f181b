// Stand-in for the FTPClient library's connection (FTPConnection, FTPMode, FTPFileTransferType): FTP over the framework's FtpWebRequest.
using System;
using System.IO;
using System.Net;

namespace FTPClient
{
	public enum FTPMode { Passive, Active }

	public enum FTPFileTransferType { ASCII, Binary }

	/// <summary>Every operation is one FtpWebRequest with the credentials given to Open; the current
	/// directory is kept here and names are taken relative to it.</summary>
	public partial class FTPConnection
	{
		private string host;
		private NetworkCredential credentials;
		private bool passive;
		private string directory = "";

		/// <summary>Logs in (lists the start directory) and throws when the server refuses.</summary>
		public void Open(string remoteHost, string user, string password, FTPMode mode)
		{
			host = remoteHost;
			credentials = new NetworkCredential(user, password);
			passive = mode == FTPMode.Passive;
			directory = "";
			Send(Request("", WebRequestMethods.Ftp.ListDirectory, true), null);
		}

		public void Close()
		{
			host = null;
		}

		/// <summary>Changes to the directory (from the root when it starts with '/'), which must exist.</summary>
		public void SetCurrentDirectory(string directory)
		{
			string dir = directory.Replace('\\', '/');
			if (!dir.StartsWith("/") && this.directory != "") dir = this.directory.TrimEnd('/') + "/" + dir;
			Send(Request(dir.TrimEnd('/') + "/", WebRequestMethods.Ftp.ListDirectory, true), null);
			this.directory = dir;
		}

		public void GetFile(string remoteFileName, string localFileName, FTPFileTransferType type)
		{
			using (FtpWebResponse response = (FtpWebResponse)Request(Remote(remoteFileName), WebRequestMethods.Ftp.DownloadFile, type == FTPFileTransferType.Binary).GetResponse())
			using (Stream input = response.GetResponseStream())
			using (FileStream output = File.Create(localFileName))
				input.CopyTo(output);
		}

		/// <summary>Uploads the local file under its own name into the current directory.</summary>
		public void SendFile(string localFileName, FTPFileTransferType type)
		{
			FtpWebRequest request = Request(Remote(Path.GetFileName(localFileName.Replace('\\', '/'))), WebRequestMethods.Ftp.UploadFile, type == FTPFileTransferType.Binary);
			Send(request, File.ReadAllBytes(localFileName));
		}

		private string Remote(string name)
		{
			return directory == "" ? name : directory.TrimEnd('/') + "/" + name;
		}

		private FtpWebRequest Request(string path, string method, bool binary)
		{
			if (host == null) throw new InvalidOperationException("FTPConnection is not open");
			// A leading '/' is the server's root: FtpWebRequest takes it as %2F.
			string uri = "ftp://" + host + "/" + (path.StartsWith("/") ? "%2F" + path.Substring(1) : path);
			FtpWebRequest request = (FtpWebRequest)WebRequest.Create(uri);
			request.Method = method;
			request.Credentials = credentials;
			request.UsePassive = passive;
			request.UseBinary = binary;
			request.KeepAlive = false;
			return request;
		}

		private static void Send(FtpWebRequest request, byte[] upload)
		{
			if (upload != null)
				using (Stream s = request.GetRequestStream()) s.Write(upload, 0, upload.Length);
			using (WebResponse response = request.GetResponse())
			using (Stream s = response.GetResponseStream())
				if (s != null) s.CopyTo(Stream.Null);
		}
	}
}
