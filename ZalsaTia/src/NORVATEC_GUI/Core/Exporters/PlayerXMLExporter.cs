/*
 * Writes each player in a given list to its own .pxml file in one folder, on a BackgroundWorker
 * thread, and implements IProgressOperation so a progress window can follow the run. Start wires
 * up the worker and returns at once. worker_DoWork sets Total, then for each player it exports,
 * checks the cancel flag, and advances CurrentText and Current, whose setters raise the progress
 * events. Complete fires from RunWorkerCompleted once the loop ends or stops early.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Controls;
using Microsoft.Win32;
using ZalsaTia.GameObjects;
using System.Xml.Serialization;


namespace NORVATEC_GUI.Core.Exporters
{
    public class PlayerXMLExporter : IProgressOperation
    {
        private int _total;
        private int _current;
        private string _currentText;

        private string _title;

        /// <summary>
        /// CancelAsync sets this from the caller's thread, and the loop reads it only after each
        /// export, so the file being written when cancel is requested still gets written.
        /// </summary>
        private bool _isCancelationPending;
        /// <summary>
        /// The worker thread enumerates this list, so changing the list while an export runs makes
        /// the foreach throw.
        /// </summary>
        List<Player> listPlayers;
        string folderPath;

        public PlayerXMLExporter(List<Player> players, string folder, string WindowTitle)
        {
            _title = WindowTitle;
            _total = 0;
            _current = 0;
            _isCancelationPending = false;
            listPlayers = players;
            folderPath = folder;
        }

        /// <summary>
        /// This runs on a thread-pool thread, so ProgressChanged and ProgressTotalChanged handlers
        /// are called off the UI thread and must marshal any control updates themselves. A player
        /// whose DisplayedName is X, in folder F, is written to F\X.pxml; a later player of the
        /// same name gets its ID added, F\X 8.pxml, so no profile overwrites another.
        /// </summary>
        private void worker_DoWork(object sender, DoWorkEventArgs e)
        {
            Total = listPlayers.Count;
            Exception exc = null;
            string completename;
            HashSet<string> written = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            foreach (var player in listPlayers)
            { 
                completename = player.DisplayedName;
                if (!written.Add(completename))
                    completename += " " + player.ID;
                player.ExportToXML(folderPath + '\\' + completename + ".pxml", out exc);
                if (exc != null)
                {
                    CurrentText = "Exporting '" + completename + "' profile failed: " + exc.Message;
                    throw exc;
                }
                // Cancelling returns before the counters change, so the file just written is not
                // counted in Current. DoWork still ends normally, so Complete is raised anyway.
                if (_isCancelationPending)
                    return;
                CurrentText = "Exporting '" + completename + "' profile to '" + completename + ".pxml'";
                Current++;
            }
        }

        /// <summary>
        /// BackgroundWorker raises this on the thread that called Start when that thread has a
        /// synchronization context, such as the WPF dispatcher. It fires after a full run and after
        /// a cancelled one.
        /// </summary>
        private void worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            OnComplete(EventArgs.Empty);
        }

        protected virtual void OnProgressChanged(EventArgs e)
        {
            if (ProgressChanged != null)
            {
                ProgressChanged(this, e);
            }
        }

        protected virtual void OnProgressTotalChanged(EventArgs e)
        {
            if (ProgressTotalChanged != null)
            {
                ProgressTotalChanged(this, e);
            }
        }

        protected virtual void OnComplete(EventArgs e)
        {
            if (Complete != null)
            {
                Complete(this, e);
            }
        }

        protected virtual void OnProgressIndeterminateChanged(EventArgs e)
        {
            if (ProgressIndeterminateChanged != null)
            {
                ProgressIndeterminateChanged(this, e);
            }
        }

        private bool _indeterminate;
        public bool Indeterminate
        {
            get
            {
                return _indeterminate;
            }
            private set
            {
                _indeterminate = value;
                OnProgressIndeterminateChanged(EventArgs.Empty);
            }
        }
        public string Title
        {
            get 
            {
                return this._title;
            }
            private set 
            {
                this._title = value;
            }
        }
        public int Total
        {
            get
            {
                return _total;
            }
            private set
            {
                _total = value;
                OnProgressTotalChanged(EventArgs.Empty);
            }
        }
        public string CurrentText
        {
            get
            {
                return _currentText;
            }
            private set
            {
                _currentText = value;
                OnProgressChanged(EventArgs.Empty);
            }
        }
        public int Current
        {
            get
            {
                return _current;
            }
            private set
            {
                _current = value;
                OnProgressChanged(EventArgs.Empty);
            }
        }
        /// <summary>
        /// This returns at once; the exports and all progress events happen later on the worker.
        /// </summary>
        public void Start()
        {
            BackgroundWorker worker = new BackgroundWorker();

            worker.DoWork += new DoWorkEventHandler(worker_DoWork);
            worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(worker_RunWorkerCompleted);

            worker.RunWorkerAsync();

        }

        public void CancelAsync()
        {
            _isCancelationPending = true;
        }

        public event EventHandler ProgressChanged;
        public event EventHandler ProgressTotalChanged;
        public event EventHandler ProgressIndeterminateChanged;
        public event EventHandler Complete;
    }
}
