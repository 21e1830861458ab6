/*
 * Downloads a URL into a temporary file while reporting percent progress, then renames that file
 * to the requested name. Loading the window starts the download, and the window closes itself when
 * the transfer finishes, fails or is cancelled. One cancellation source is shared by the read
 * loop, the Cancel button and the Closing handler, so closing the window by any route stops a
 * transfer in progress. Callers read Result after the window has closed; it stays null if the
 * download threw, including on cancellation.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;

namespace DravoVia
{
    /// <summary>
    /// Returns the downloaded file's location and the response content headers to the caller.
    /// </summary>
    public class DownloadResult
    {
        public string TempFilePath { get; set; }
        public System.Net.Http.Headers.HttpContentHeaders Headers { get; set; }
    }

    /// <summary>
    /// Interaction logic for DownloadProgressWindow.xaml
    /// </summary>
    public partial class DownloadProgressWindow : Window, INotifyPropertyChanged
    {
        string downloadUrl;
        string fileName;
        CancellationTokenSource cancellation;

        double progress;
        /// <summary>
        /// Percent complete. Each set raises change notification so a bound view updates during the
        /// download.
        /// </summary>
        public double ProgressValue
        {
            get => progress;
            set
            {
                progress = value;
                FirePropertyChanged("ProgressValue");
            }
        }

        public DownloadResult Result;

        public DownloadProgressWindow(string downloadUrl, string fileName)
        {
            InitializeComponent();
            StatusLabel.Text = "Downloading " + fileName;
            this.downloadUrl = downloadUrl;
            this.fileName = fileName;
            Closing += onClosing;
            Loaded += onProgressWindowLoaded;
        }

        private async void onProgressWindowLoaded(object sender, RoutedEventArgs e)
        {
            await StartDownload();
        }

        public async Task StartDownload()
        {
            cancellation = new CancellationTokenSource();
            var token = cancellation.Token;

            // Any exception, including cancellation, is swallowed here and leaves Result null, and
            // the null check below then skips the rename.
            try
            {
                Result = await DownloadAsync(downloadUrl, token);
            }
            catch
            {
            }

            if (Result != null)
            {
                // Rename temporary file
                var fileInfo = new FileInfo(Result.TempFilePath);
                // Swaps the temp file's name for the requested one in the same folder. For
                // example, C:\Temp\tmp1A.tmp with fileName setup.exe becomes C:\Temp\setup.exe.
                // Any existing file with that name is deleted first because File.Move does not
                // overwrite.
                var newTempFileName = fileInfo.FullName.Replace(fileInfo.Name, fileName);
                File.Delete(newTempFileName);
                File.Move(fileInfo.FullName, newTempFileName);
                Result.TempFilePath = newTempFileName;
            }

            // Close raises Closing, which cancels the token; the transfer has already ended, so
            // that cancel has no effect.
            Close();
        }

        private void onClosing(object sender, CancelEventArgs e)
        {
            cancellation.Cancel();
        }

        private async Task<DownloadResult> DownloadAsync(string filename, CancellationToken token = default)
        {
            // Official HttpClient documentation for download progress:
            // https://docs.microsoft.com/en-us/dotnet/api/system.net.http.httpcontent#remarks

            var httpClient = new HttpClient();
            // ResponseHeadersRead returns as soon as the headers arrive, so the body can be
            // streamed in chunks and progress reported instead of waiting for the whole body to
            // buffer.
            using (var httpResponse = await httpClient.GetAsync(filename, HttpCompletionOption.ResponseHeadersRead, token).ConfigureAwait(false))
            {
                if (!httpResponse.IsSuccessStatusCode)
                    throw new Exception($"Downloader couldn't access the file: {httpResponse.StatusCode}");

                long totalBytes = httpResponse.Content.Headers.ContentLength ?? -1;
                var result = new DownloadResult()
                {
                    Headers = httpResponse.Content.Headers,
                };

                string tempPath = Path.GetTempFileName();

                using var httpStream = await httpResponse.Content.ReadAsStreamAsync().ConfigureAwait(false);

                {
                    long totalReadBytes = 0L;
                    var buffer = new byte[2048];
                    var isMoreToRead = true;
                    int readBytes;

                    var localFile = new FileStream(tempPath, FileMode.OpenOrCreate);

                    do
                    {
                        // Checked before each chunk so that a cancel stops the loop between reads.
                        token.ThrowIfCancellationRequested();

                        readBytes = await httpStream.ReadAsync(buffer, 0, buffer.Length, token);

                        // Have we finished?
                        if (readBytes == 0)
                        {
                            isMoreToRead = false;
                            continue;
                        }

                        await localFile.WriteAsync(buffer, 0, readBytes, token);

                        totalReadBytes += readBytes;
                        // Example: after 4096 of 16384 bytes, 4096 / 16384 * 100 gives 25.
                        ProgressValue = totalReadBytes * 1.0 / (totalBytes * 1.0) * 100.0;
                    } while (isMoreToRead);

                    localFile.Flush();
                    localFile.Close();
                }

                result.TempFilePath = tempPath;
                return result;
            }
        }

        private void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            cancellation.Cancel();
            Close();
        }

        #region INotifyPropertyChanged
        public event PropertyChangedEventHandler PropertyChanged;

        public void FirePropertyChanged(string prop)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(prop));
            }
        }
        #endregion
    }
}
