// Stand-in for the customers domain service of the web site that hosts the client. It listens on
// 127.0.0.1, at the port given on its command line, and answers each query GetX with the entities
// of table X in Northwind.xml beside it, read at each request, in the XML of their data contracts.
using System;
using System.IO;
using System.Net;
using System.Xml.Linq;

namespace CustomersDomainService
{
    public static class Program
    {
        private const string ServicePath = "/GridViewComboBoxColumn_RDDS-Web-CustomersDomainService.svc/";

        public static void Main(string[] args)
        {
            string dataFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Northwind.xml");
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + int.Parse(args[0]) + ServicePath);
            listener.Start();
            Console.WriteLine("Listening on http://127.0.0.1:" + args[0] + ServicePath);
            while (true)
            {
                Answer(listener.GetContext(), dataFile);
            }
        }

        // An operation other than GetX for a table X of the data file is not found.
        private static void Answer(HttpListenerContext context, string dataFile)
        {
            string operation = context.Request.Url.AbsolutePath.Substring(ServicePath.Length);
            XElement data = XDocument.Load(dataFile).Root;
            XElement table = operation.StartsWith("Get") ? data.Element(data.Name.Namespace + operation.Substring(3)) : null;
            using (HttpListenerResponse response = context.Response)
            {
                if (table == null)
                {
                    response.StatusCode = 404;
                    return;
                }
                response.ContentType = "text/xml";
                new XElement(data.Name.Namespace + (operation + "Result"), table.Elements()).Save(response.OutputStream);
            }
        }
    }
}
