/*
 * Checks for updates against a local update file and a one-shot HTTP server on the loopback
 * address. The tests read the labels, the button visibility and the stored download address that
 * UpdateForm sets.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace InsideSearch.Tests
{
	[Collection("Program")]
	public class UpdateTests
	{
		readonly StartedProgram program;
		
		public UpdateTests(StartedProgram program) {
			this.program = program;
		}
		
		UpdateForm CheckForUpdate(string newest_version) {
			string file = Path.Combine(program.Folder, "update.txt");
			File.WriteAllText(file, newest_version + "\nhttp://localhost/download\nhttp://localhost/new\n");
			UpdateForm update_form = new UpdateForm();
			update_form.Show();
			// AbsoluteUri turns the local path into a file URI, so the same code reads a local
			// file and a web address.
			update_form.CheckForUpdate(new Uri(file).AbsoluteUri);
			return update_form;
		}
		
		[Fact]
		public void ANewerVersionIsOffered() {
			using (UpdateForm update_form = CheckForUpdate("1.0.1")) {
				Assert.Contains("1.0.1", Forms.Get<Label>(update_form, "label1").Text);
				Assert.True(Forms.Get<Button>(update_form, "button1").Visible);
			}
		}
		
		[Fact]
		public void TheOwnVersionIsUpToDateAndAnUnreadableFileIsAnError() {
			using (UpdateForm update_form = CheckForUpdate("1.0.0.0")) {
				Assert.Equal(Lng.GetValue("UpdateInformationNotNew"), Forms.Get<Label>(update_form, "label1").Text);
				Assert.False(Forms.Get<Button>(update_form, "button1").Visible);
				
				// A missing file replaces the earlier text with the error text in the same window.
				update_form.CheckForUpdate(new Uri(Path.Combine(program.Folder, "missing.txt")).AbsoluteUri);
				Assert.Equal(Lng.GetValue("UpdateInformationError"), Forms.Get<Label>(update_form, "label1").Text);
			}
		}
		
		[Fact]
		public void AnAnswerThatArrivesInPartsIsReadWholeAsUtf8() {
			// Port 0 lets the system choose a free port, which the client address reads back from
			// LocalEndpoint.
			TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
			listener.Start();
			Thread server = new Thread(() => {
				using (TcpClient client = listener.AcceptTcpClient()) {
					NetworkStream stream = client.GetStream();
					StreamReader request = new StreamReader(stream);
					// Reads the request header up to the empty line that ends it.
					while (request.ReadLine() != "") {
					}
					byte[] first = Encoding.UTF8.GetBytes("1.0.1\n");
					byte[] rest = Encoding.UTF8.GetBytes("http://localhost/download/über\nhttp://localhost/new\n");
					// Content-Length counts bytes, and ü takes two bytes in UTF-8, so the byte
					// arrays are measured rather than the strings.
					byte[] header = Encoding.ASCII.GetBytes("HTTP/1.0 200 OK\r\nContent-Length: " + (first.Length + rest.Length) + "\r\nConnection: close\r\n\r\n");
					stream.Write(header, 0, header.Length);
					stream.Write(first, 0, first.Length);
					// The pause sends the body in two parts, so a reader that stops after the
					// first part would have no download line.
					Thread.Sleep(500);
					stream.Write(rest, 0, rest.Length);
				}
			});
			server.Start();
			using (UpdateForm update_form = new UpdateForm()) {
				update_form.Show();
				update_form.CheckForUpdate("http://127.0.0.1:" + ((IPEndPoint)listener.LocalEndpoint).Port + "/update.txt");
				// CheckForUpdate has already returned here, so the server has sent its whole
				// answer.
				server.Join();
				listener.Stop();
				// The umlaut survives only if the answer was decoded as UTF-8.
				Assert.Equal("http://localhost/download/über", Forms.Get<string>(update_form, "download_url"));
			}
		}
	}
}
