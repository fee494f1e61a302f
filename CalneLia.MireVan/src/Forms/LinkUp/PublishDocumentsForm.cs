/*
 * Builds a window that lists the given files as upload lines, all checked at first. Its button
 * posts each checked file as a multipart form to RootUrl plus PublishUrl, with Basic
 * authentication built from Username and Password. The caller sets those four properties before
 * Publish runs. Each line then reports back through its progress value or its error message.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Windows.Forms;
using CalneLia.MireVan.Controls.LinkUp;
using CalneLia.Kernel.Business;
using CalneLia.Kernel.Core.Gui.Widgets;

namespace CalneLia.MireVan.Forms.LinkUp
{
    /// <summary>
    /// Publishes documents to LinkUp: one line per file (checked to be sent), then each checked file
    /// is posted to the publish address, as the connected collaborator.
    /// </summary>
    public class PublishDocumentsForm : WWindow
    {
        private readonly FlowLayoutPanel itemsPanel = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, AutoScroll = true, WrapContents = false };
        private readonly Button publishButton = new Button { Text = "Publier", Dock = DockStyle.Bottom };

        public PublishDocumentsForm(List<FileInfo> files, ILinkUpManager linkUpManager)
        {
            LinkUpManager = linkUpManager;
            Text = "Publier les documents";
            Width = 500;
            Height = 400;
            // Every file starts checked, so Publish sends all of them unless the user unticks
            // some.
            Items = files.Select(f => new UploadItem(f) { Checked = true }).ToList();
            Items.ForEach(i => itemsPanel.Controls.Add(i));
            Controls.Add(itemsPanel);
            Controls.Add(publishButton);
            publishButton.Click += (s, e) => Publish();
        }

        private ILinkUpManager LinkUpManager { get; }

        public List<UploadItem> Items { get; }
        public string RootUrl { get; set; }
        public string Username { get; set; }
        public string Password { get; set; }
        public string PublishUrl { get; set; }
        public string GroupUrl { get; set; }

        /// <summary>Posts each checked file; a failure is shown on its line.</summary>
        public void Publish()
        {
            using (var client = new HttpClient())
            {
                // The header value is the Base64 of the UTF-8 bytes of Username, a colon and
                // Password, built once and reused for every post.
                client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Basic", Convert.ToBase64String(Encoding.UTF8.GetBytes(Username + ":" + Password)));
                foreach (var item in Items.Where(i => i.Checked))
                {
                    try
                    {
                        var content = new MultipartFormDataContent();
                        // The whole file is read into memory and sent in the form field "file"
                        // under its own file name.
                        content.Add(new ByteArrayContent(File.ReadAllBytes(item.Document.FullName)), "file", item.Document.Name);
                        // When the line has no designation, the file name is sent in its place.
                        content.Add(new StringContent(item.Designation ?? item.Document.Name), "designation");
                        // Trailing slashes are dropped from RootUrl, so RootUrl "root/" and
                        // PublishUrl "/publish" give "root/publish"; .Result waits for each reply,
                        // so the files go one after another.
                        var response = client.PostAsync(RootUrl.TrimEnd('/') + PublishUrl, content).Result;
                        // A non-success status throws here, so the line is not marked done and
                        // goes to the catch.
                        response.EnsureSuccessStatusCode();
                        item.Status.Value = item.Status.Maximum;
                    }
                    catch (Exception e)
                    {
                        // A failure on one line, such as a missing file or a refused post, is kept
                        // on that line as its innermost exception's message, and the loop goes on
                        // to the next file.
                        item.ErrorMessage = e.GetBaseException().Message;
                    }
                }
            }
        }
    }
}
