/*
 * Web API endpoints that store posted files in App_Data/UploadedFiles and delete them by name.
 * Save takes the file from the "Uploadbox" form field, creates the folder on first use, and keeps
 * only the last part of the client's file name. Remove reads the first "fileNames" form value and
 * deletes that file from the same folder.
 */
using System.IO;
using System.Linq;
using System.Net;
using System.Web;
using System.Web.Http;

namespace UploadAPI.Controllers
{
    public class UploadboxController : ApiController
    {
        [AcceptVerbs("Post")]
        [Route("api/Uploadbox/Save")]
        public void Save()
        {
            // Requests without files, or without an "Uploadbox" field, end silently with no error.
            if (HttpContext.Current.Request.Files.AllKeys.Any())
            {
                // Get the uploaded document from the Files collection
                var httpPostedFile = HttpContext.Current.Request.Files["Uploadbox"];

                if (httpPostedFile != null)
                {
                    // Get the complete file path       
                    var UploadDirectory = HttpContext.Current.Server.MapPath("~/App_Data/UploadedFiles");

                    //If Directory (Folder) does not exists. Create it.
                    if (!Directory.Exists(UploadDirectory))
                    {
                        Directory.CreateDirectory(UploadDirectory);
                    }

                    // A client name such as "C:\docs\a.txt" becomes "a.txt".
                    var filePath = Path.Combine(UploadDirectory, Path.GetFileName(httpPostedFile.FileName));

                    // Never overwrite an upload
                    if (File.Exists(filePath))
                    {
                        // This makes Web API answer 409 Conflict instead of replacing a stored
                        // file.
                        throw new HttpResponseException(HttpStatusCode.Conflict);
                    }

                    // Save the uploaded document to the destination path.
                    httpPostedFile.SaveAs(filePath);
                }
            }
        }

        [AcceptVerbs("Post")]
        [Route("api/Uploadbox/Remove")]
        public void Remove(string[] fileNames)
        {
            // Get the physical path of the file 
            string fileName = Path.GetFileName(HttpContext.Current.Request.Form.GetValues("fileNames")?[0]);
            var UploadDirectory = HttpContext.Current.Server.MapPath("~/App_Data/UploadedFiles");
            // With no "fileNames" value, the path ends in a backslash and names no file, so
            // nothing is deleted.
            string filePath = UploadDirectory + "\\" + fileName;

            // Delete file from source
            if (File.Exists(filePath))
            {
                File.Delete(filePath);
            }
        }
    }
}
