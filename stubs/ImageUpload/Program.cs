// Stand-in for the web server's image upload endpoint, {DOMAIN}/api/UploadImage, that
// nortatra.ims.Class.Support.UploadImageAsync posts product pictures to (multipart form data: the
// file as "image", then "productID" and "imageName"). Run as `ImageUpload.exe PORT FOLDER`: it
// listens on http://127.0.0.1:PORT/, saves each received file in FOLDER under its imageName (else
// the file's own name) and answers 200; a request without a file gets 400.
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;

namespace ImageUpload
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            Directory.CreateDirectory(args[1]);
            var listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + args[0] + "/");
            listener.Start();
            Console.WriteLine("Listening on http://127.0.0.1:" + args[0] + "/, saving into " + args[1]);
            while (true)
            {
                HttpListenerContext context = listener.GetContext();
                context.Response.StatusCode = Save(context.Request, args[1]) ? 200 : 400;
                context.Response.Close();
            }
        }

        static bool Save(HttpListenerRequest request, string folder)
        {
            Match boundary = Regex.Match(request.ContentType ?? "", "boundary=\"?([^\";]+)");
            if (request.Url.AbsolutePath != "/api/UploadImage" || !boundary.Success) return false;
            // Latin-1 maps each byte to one char and back, so the file's bytes survive the split.
            Encoding latin1 = Encoding.GetEncoding(28591);
            string body = new StreamReader(request.InputStream, latin1).ReadToEnd();
            string file = null, fileName = null, imageName = null;
            foreach (string part in body.Split(new[] { "--" + boundary.Groups[1].Value }, StringSplitOptions.None))
            {
                int end = part.IndexOf("\r\n\r\n");
                if (end < 0) continue;
                string head = part.Substring(0, end), value = part.Substring(end + 4);
                if (value.EndsWith("\r\n")) value = value.Substring(0, value.Length - 2);
                string name = Regex.Match(head, "[ ;]name=\"?([^\";\r\n]*)").Groups[1].Value;
                if (name == "image") { file = value; fileName = Regex.Match(head, "[ ;]filename=\"?([^\";\r\n]*)").Groups[1].Value; }
                else if (name == "imageName") imageName = value;
            }
            if (file == null) return false;
            File.WriteAllBytes(Path.Combine(folder, Path.GetFileName(string.IsNullOrEmpty(imageName) ? fileName : imageName)), latin1.GetBytes(file));
            Console.WriteLine("Saved " + (string.IsNullOrEmpty(imageName) ? fileName : imageName));
            return true;
        }
    }
}
