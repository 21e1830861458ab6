namespace DravoVia.Core
{
    using System;
    using System.IO;

    public class
    XcTemporaryFile : IDisposable
    {
        private string  _path;

        public
        XcTemporaryFile(string path)
        {
            if (string.IsNullOrEmpty(path))
            {
                throw new ArgumentNullException(@"Passed path was null");
            }

            _path = path;

            File.Create(_path).Close();

            // default is hidden
            File.SetAttributes(_path, File.GetAttributes(_path) | FileAttributes.Hidden);

            // make sure if C# dies, the file auto-deletes
            AppDomain.CurrentDomain.UnhandledException      += CurrentDomain_UnhandledException;
            AppDomain.CurrentDomain.ProcessExit             += CurrentDomain_ProcessExit;
        }

        public string
        Path
        {
            get
            {
                if (_path == null) throw new ObjectDisposedException(GetType().Name);

                return _path;
            }
        }

        /// <summary>
        /// Set file attributes to hidden-only
        /// </summary>
        public void
        SetHidden()
        {
            File.SetAttributes(_path, FileAttributes.Hidden); // hide
        }

        /// <summary>
        /// Write a string to a file, re-hiding it.
        /// </summary>
        public void
        Write(string data)
        {
            if (string.IsNullOrEmpty(_path))
            {
                throw new ArgumentNullException(@"Passed data was null");
            }

            // Unhide the file and apply the hidden attribute at the end to force non-hidden during treatment
            FileInfo    fileInfo = new FileInfo(_path);

            fileInfo.Attributes &= ~FileAttributes.Hidden; // unhide

            File.WriteAllText(_path, data);

            fileInfo.Attributes |= FileAttributes.Hidden; // re-hide
        }

        /// <summary>
        /// Read from  a file
        /// </summary>
        public string
        Read()
        {
            if (string.IsNullOrEmpty(_path))
            {
                throw new ArgumentNullException(@"File does not exist");
            }

            return File.ReadAllText(_path);
        }

        // Because garbage collector doesn't call Dispose() all the time.
        ~XcTemporaryFile()
        {
            Dispose_Implementation(false);
        }

        public void
        Dispose()
        {
            Dispose_Implementation(true);
        }

        private void
        Dispose_Implementation(bool isDispose)
        {
            // Warning CA1816 : Change XcTemporaryFile.Dispose() to call GC.SupressFinalize(object).
            // This will prevent derived types that introduce a finalizer from needing to re-implement IDisposable to call it.
            if (isDispose) GC.SuppressFinalize(this);

            if (_path != null)
            {
                try
                {
                    File.Delete(_path);
                }
                catch
                {
                    // ignore
                }

                _path = null;
            }
        }
        private void
        CurrentDomain_ProcessExit(object sender, EventArgs args)
        {
            Dispose_Implementation(true);
        }

        private void
        CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs args)
        {
            Dispose_Implementation(true);
        }
    }
}
