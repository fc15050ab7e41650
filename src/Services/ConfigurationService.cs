/*
 * Single shared service that owns the loaded Configuration and three searchable MagicWord lists:
 * the user's words, applications under the registry's App Paths key, and files found in the
 * configured folders. The constructor ensures the QRun folder, config file and note file exist,
 * loads the XML, reads the registry and starts file indexing on a background thread. It then
 * aliases magicWordList to configuration.MagicWords, so Save and Delete edit the persisted list.
 * Searches scan the lists by case-insensitive substring or '*' wildcard, and indexing, guarded by
 * _sync, reports completion through IndexationCompleted on the starting context.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.IO;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Runtime.Remoting.Messaging;
using Microsoft.Win32;

namespace QRun
{
    public class ConfigurationService
    {
        /// <summary>
        /// Matches the signature of RefreshIndexedFiles, so that method can run through delegate
        /// BeginInvoke and EndInvoke.
        /// </summary>
        private delegate void MyTaskWorkerDelegate();
        static ConfigurationService _instance;

        public Configuration configuration;

        /// <summary>
        /// The constructor replaces this empty list with configuration.MagicWords, so any change
        /// made here is written by Save().
        /// </summary>
        public List<MagicWord> magicWordList = new List<MagicWord>(); 

        public List<MagicWord> installedApplications = new List<MagicWord>();

        /// <summary>
        /// RefreshIndexedFiles replaces this list as a whole from the background thread; it stays
        /// empty until the first run ends, so early searches find no files.
        /// </summary>
        public List<MagicWord> indexedFiles = new List<MagicWord>();
        
        /// <summary>
        /// The config and note files live in a QRun folder under the user's roaming application
        /// data folder.
        /// </summary>
        private static readonly string ConfigPath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\QRun";
        private static readonly string ConfigFile = ConfigPath + @"\QConfig.xml";
        private static readonly string QuickNoteFile = ConfigPath+ @"\QNote.txt";
        /// <summary>
        /// Lock guarding _indexationIsRunning between the thread that starts indexing and the
        /// completion callback.
        /// </summary>
        private readonly object _sync = new object();

        private bool _indexationIsRunning;

        /// <summary>
        /// The order matters. The files must exist before Load reads them, Load must run before
        /// indexing reads configuration.Indexations, and the final alias makes word edits part of
        /// the saved configuration.
        /// </summary>
        private ConfigurationService()
        {
            CreateFolderAndConfigFile();
            configuration = Load();
            AddInstalledApplications();
            RefreshIndexedFilesAsync();
            magicWordList = configuration.MagicWords;
        }

        /// <summary>
        /// Read without the lock; true from RefreshIndexedFilesAsync until the completion callback
        /// clears it.
        /// </summary>
        public bool IsBusy { get { return _indexationIsRunning; } }

        /// <summary>
        /// The first call does file and registry work and starts indexing before returning.
        /// </summary>
        public static ConfigurationService GetInstance()
        {
            if (_instance == null)
            {
                _instance = new ConfigurationService();
            }
            return _instance;
        }

        /// <summary>
        /// Matches by exact, case-sensitive Name. An existing word with that name is removed, the
        /// new one is appended at the end, and the whole configuration is written. Every stored
        /// word needs a non-null Name, because Equals is called on it.
        /// </summary>
        public void Save(MagicWord magicWord)
        {
            var old = magicWordList.Find((word) => word.Name.Equals(magicWord.Name));
            
            if (old != null)
            {
                magicWordList.Remove(old);
            }
            
            magicWordList.Add(magicWord);
            Save();
        }

        public void Delete(MagicWord magicWord)
        {
            var old = magicWordList.Find((word) => word.Name.Equals(magicWord.Name));
            if (old != null)
            {
                magicWordList.Remove(old);
            }
            // Writes the configuration even when no word with that name existed.
            Save();
        }

        /// <summary>
        /// Overwrites QConfig.xml with the whole current configuration, including any positions or
        /// quick note geometry changed in memory.
        /// </summary>
        public void Save()
        {
            XmlSerializer serializer = new XmlSerializer(typeof(Configuration));
            using (StreamWriter writer = new StreamWriter(ConfigFile))
            {
                serializer.Serialize(writer, configuration);
                writer.Close();
            }
        }

        /// <summary>
        /// Requires QConfig.xml, which CreateFolderAndConfigFile guarantees before this runs.
        /// </summary>
        private Configuration Load()
        {
            XmlSerializer serializer = new XmlSerializer(typeof(Configuration));
            using (StreamReader reader = new StreamReader(ConfigFile))
            {
                return serializer.Deserialize(reader) as Configuration;
            }
        }

        /// <summary>
        /// Each subkey of the machine's App Paths key becomes an InstalledApp word. FileNameOrURL
        /// is the subkey's default value and WorkingDir its 'Path' value. Name is the last path
        /// segment with quotes, '.exe' and '.EXE' removed, e.g. '"C:\Tools\Foo.EXE"' gives 'Foo';
        /// other casings such as '.Exe' stay in the name. Subkeys whose default value is not a
        /// string are dropped, and the results are appended to installedApplications.
        /// </summary>
        private void AddInstalledApplications()
        {
            
            string path = @"SOFTWARE\Microsoft\Windows\CurrentVersion\App Paths";

            using (RegistryKey rk = Registry.LocalMachine.OpenSubKey(path))
            {
                string[] names = rk.GetSubKeyNames();
                // The subkeys stay open in this list so that all of them can be closed after the
                // words are built.
                var keys = names.Select(a => new { keyName = a, key = rk.OpenSubKey(a) }).ToList();
                var magicWords = keys.Select(a => new MagicWord()
                                                      {
                                                          Type = "InstalledApp",
                                                          FileNameOrURL = a.key.GetValue(string.Empty) as string,
                                                          Name = a.key.GetValue(string.Empty) is string ? ((string) a.key.GetValue(string.Empty)).Replace("\"", string.Empty).Split('\\').Last().Replace(".exe",  string.Empty).Replace(".EXE",  string.Empty)  : null,
                                                          WorkingDir = a.key.GetValue("Path") as string
                                                      })
                                     .ToList()
                                     .FindAll(word => word.Name != null);

                magicWords.ForEach(word => installedApplications.Add(word));
                keys.ForEach(a => a.key.Close());
            }
        }

        /// <summary>
        /// Both sides are upper-cased, and a word matches if its name contains the search text or
        /// matches it as a '*' wildcard, e.g. 'N*PAD' finds 'notepad'. Results come in source order
        /// (user words, installed apps, indexed files), and a name found in several sources appears
        /// once per source.
        /// </summary>
        public List<MagicWord> FindMagicWordsWithName(string searchedWord, bool fromMagicWord, bool fromInstalledApp, bool fromIndexedFiles, bool fromHistoric)
        {
            Stopwatch sw = new Stopwatch();
            sw.Start();
            List<MagicWord> resultList = new List<MagicWord>();

            if (fromMagicWord)
            {
                Stopwatch sw4 = new Stopwatch();
                sw4.Start();
                resultList.AddRange(magicWordList.Where(w => w.Name.ToUpper().Contains(searchedWord.ToUpper()) || Util.DoesWildcardMatch(w.Name.ToUpper(), searchedWord.ToUpper())));
                Console.WriteLine("Find Linq : " + sw4.ElapsedMilliseconds + " ms");
                sw4.Stop();
            }

            if (fromInstalledApp)
            {
                Stopwatch sw2 = new Stopwatch();
                sw2.Start();
                resultList.AddRange(installedApplications.Where(w => w.Name.ToUpper().Contains(searchedWord.ToUpper()) || Util.DoesWildcardMatch(w.Name.ToUpper(), searchedWord.ToUpper())));
                Console.WriteLine("Find Linq : " + sw2.ElapsedMilliseconds + " ms");
                sw2.Stop();
            }

            if (fromIndexedFiles)
            {
                Stopwatch sw3 = new Stopwatch();
                sw3.Start();
                resultList.AddRange(indexedFiles.Where(w => w.Name.ToUpper().Contains(searchedWord.ToUpper())  || Util.DoesWildcardMatch(w.Name.ToUpper(), searchedWord.ToUpper())));
                Console.WriteLine("Find Linq : " + sw3.ElapsedMilliseconds + " ms");
                sw3.Stop();
            }

            sw.Stop();
            Console.WriteLine("Find MagicWord: " + sw.ElapsedMilliseconds + " ms");
            return resultList;
        }

        /// <summary>
        /// Variant for a BackgroundWorker that checks CancellationPending before each word and
        /// returns the matches found so far when cancelled. User words and indexed files match by
        /// substring only; installed apps also try the wildcard.
        /// </summary>
        public List<MagicWord> FindMagicWordsWithName(string searchedWord, bool fromMagicWord, bool fromInstalledApp, bool fromIndexedFiles, bool fromHistoric, BackgroundWorker bw)
        {
            Stopwatch sw = new Stopwatch();
            sw.Start();
            List<MagicWord> resultList = new List<MagicWord>();

            if (fromMagicWord)
            {
                foreach (MagicWord word in magicWordList)
                {
                    if (bw.CancellationPending)
                    {
                        return resultList;
                    }
                    if (word != null && word.Name.ToUpper().Contains(searchedWord.ToUpper()))
                    {
                        resultList.Add(word);
                    }
                }
            }
            if (fromInstalledApp)
            {
                foreach (MagicWord word in installedApplications)
                {
                    if (bw.CancellationPending)
                    {
                        return resultList;
                    }
                    if (word != null && word.Name.ToUpper().Contains(searchedWord.ToUpper()) || Util.DoesWildcardMatch(word.Name.ToUpper(), searchedWord.ToUpper()))
                    {
                        resultList.Add(word);
                    }
                }
            }

            if (fromIndexedFiles)
            {
                foreach (MagicWord word in indexedFiles)
                {
                    if (bw.CancellationPending)
                    {
                        return resultList;
                    }
                    if (word != null && word.Name.ToUpper().Contains(searchedWord.ToUpper()))
                    {
                        resultList.Add(word);
                    }
                }
            }

            Console.WriteLine("Find : " + sw.ElapsedMilliseconds + " ms");
            return resultList;
        }

        /// <summary>
        /// Resolution order: an existing directory path comes first, then any text containing
        /// 'http' (which covers 'https'). Either is returned as a new untyped word whose target is
        /// the text itself. Otherwise the first exact, case-sensitive Name match is taken from user
        /// words, then installed apps, then indexed files; null means nothing matched.
        /// </summary>
        public MagicWord FindWordWithName(string name)
        {
            #region Try with folders
            if (Directory.Exists(name))
            {
                return new MagicWord() { FileNameOrURL = name };
            }
            #endregion

            #region Try with URL
            if (!string.IsNullOrEmpty(name))
            {
                if (name.IndexOf("http") != -1 || name.IndexOf("https") != -1)
                {
                    return new MagicWord() { FileNameOrURL = name };
                }
            }
            #endregion 

            #region Try with configured applications and files
            var result = magicWordList.Find((word) => word.Name.Equals(name));
            if (result == null)
            {
                result = installedApplications.Find((word) => word.Name.Equals(name));
                if (result == null)
                {
                    result = indexedFiles.Find((word) => word.Name.Equals(name));
                }
            }
            #endregion

            return result;
        }

        /// <summary>
        /// Creates missing ancestors first by recursing up through the parents, then the folder
        /// itself; existing folders are left as they are.
        /// </summary>
        private void CreateFolder(string path)
        {
            if (!Directory.GetParent(path).Exists)
            {
                CreateFolder(Directory.GetParent(path).FullName);
            }
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }
        }

        /// <summary>
        /// On first run this writes a default config: a SearchWaitingTimer of 200, two web search
        /// words whose $W$ token receives the search arguments, and an index of the Start Menu
        /// folder with pattern '*.*'. Saving here lets Load read it back. An empty note file is
        /// also created so that LoadQuickNote can open it.
        /// </summary>
        private void CreateFolderAndConfigFile()
        {
            CreateFolder(ConfigPath);
            if (!File.Exists(ConfigFile))
            {
                configuration = new Configuration();
                configuration.SearchWaitingTimer = 200;
                configuration.MagicWords.Add(new MagicWord() { Name = "gg", FileNameOrURL = "http://www.google.fr/#sclient=psy-ab&hl=fr&source=hp&q=$W$" });
                configuration.MagicWords.Add(new MagicWord() { Name = "go", FileNameOrURL = "http://www.google.fr/#sclient=psy-ab&hl=fr&source=hp&q=$W$&btnI=I'm%20feeling%20lucky" });
                configuration.Indexations.Add(new Indexation() { FolderPath = Environment.GetFolderPath(Environment.SpecialFolder.StartMenu), FileExtentions = "*.*" });
                Save();
            }
            if (!File.Exists(QuickNoteFile))
            {
                SaveQuickNote(String.Empty);
            }
        }

        /// <summary>
        /// Replaces the whole note file with the given text.
        /// </summary>
        public void SaveQuickNote(string texte)
        {
            using (StreamWriter writer = new StreamWriter(QuickNoteFile))
            {
                writer.Write(texte);
            }
        }

        public string LoadQuickNote()
        {
            using (StreamReader reader = new StreamReader(QuickNoteFile))
            {
                return reader.ReadToEnd();
            }
        }
        #region Asynchrone événements

        /// <summary>
        /// Raised when indexation task has been completed.
        /// </summary>
        public event AsyncCompletedEventHandler IndexationCompleted;


        /// <summary>
        /// Starts up a worker asynchronously indexing files.
        /// </summary>
        public void RefreshIndexedFilesAsync()
        {
            //Create delegate to my task worker
            MyTaskWorkerDelegate backgroundWorker = RefreshIndexedFiles;

            //Create delegat for the call back
            AsyncCallback completedCallback = IndexationCompletedCallback;

            //Critical section start
            lock (_sync)
            {
                //Check whether the indexation is running or not
                if (_indexationIsRunning)
                    throw new InvalidOperationException("The control is currently busy.");

                // A call made while indexing runs throws before reaching this point. The operation
                // captures the caller's synchronization context, so the completion event is raised
                // on that thread, such as the UI thread.
                AsyncOperation asyncOp = AsyncOperationManager.CreateOperation(null);

                //Execute the method
                backgroundWorker.BeginInvoke(completedCallback, asyncOp);

                // The flag is set inside the lock after BeginInvoke. The callback needs the same
                // lock to clear it, so even a very fast worker cannot clear the flag before it is
                // set.
                _indexationIsRunning = true;
            }
        }

        /// <summary>
        /// End of the async operation
        /// </summary>
        private void IndexationCompletedCallback(IAsyncResult ar)
        {
            // The delegate is recovered from the AsyncResult so that EndInvoke can finish the
            // call; EndInvoke rethrows any exception from RefreshIndexedFiles at this point.
            MyTaskWorkerDelegate worker =  (MyTaskWorkerDelegate) ((AsyncResult)ar).AsyncDelegate;
            AsyncOperation asyncOp = (AsyncOperation) ar.AsyncState;

            //finish the async call through delegate's EndInvoke
            worker.EndInvoke(ar);

            //Critical section start
            lock (_sync)
            {
                _indexationIsRunning = false;
            }
            //Raise the completion event.
            AsyncCompletedEventArgs completedArgs = new AsyncCompletedEventArgs(null, false, null); 
            // Posts to the captured context and ends the operation; the arguments report no error
            // and no cancellation.
            asyncOp.PostOperationCompleted(e => OnIndexationCompleted((AsyncCompletedEventArgs)e), completedArgs); 
        }
        protected virtual void OnIndexationCompleted(AsyncCompletedEventArgs e)
        {
            if (IndexationCompleted != null)
            {
                IndexationCompleted(this, e);
            }
        }

        #endregion

        /// <summary>
        /// Builds a fresh list and swaps it in at the end, so readers see either the old set or the
        /// complete new one. Folders with an empty path or pattern are skipped. Files are sorted by
        /// name, and the first file with a given name wins across all folders, e.g. of two
        /// 'readme.txt' files only the first found is kept. The stored Name includes the extension.
        /// </summary>
        public void RefreshIndexedFiles()
        {
            List<Indexation> indexationList = configuration.Indexations;
            List<MagicWord> newIndexedFiles = new List<MagicWord>();
            foreach (Indexation indexation in indexationList)
            {
                if (!string.IsNullOrEmpty(indexation.FolderPath) && !string.IsNullOrEmpty(indexation.FileExtentions))
                {
                    List<FileInfo> files = GetFilesRecursive(indexation.FolderPath, indexation.FileExtentions);

                    var filteredFiles = files.OrderBy( file => file.Name) ;

                    foreach (FileInfo filteredFile in filteredFiles)
                    {
                        // A linear scan for a file with the same name, so the cost grows with the
                        // square of the file count.
                        var old = newIndexedFiles.Find(word => filteredFile.Name.Equals(word.Name));
                        if (old == null)
                        {
                            newIndexedFiles.Add(new MagicWord() { Type = "IndexedFile", Name = filteredFile.Name, FileNameOrURL = filteredFile.FullName, WorkingDir = filteredFile.Directory.ToString() });
                        }
                    }
                }
            }
            indexedFiles = newIndexedFiles;
        }

        /// <summary>
        /// Walks the tree with an explicit stack instead of recursion and collects the files
        /// matching the pattern in each folder. Subfolders are visited last-in first-out, so the
        /// order is depth-first and not sorted.
        /// </summary>
        private List<FileInfo> GetFilesRecursive(string folderPath, string fileNamePattern)
        {
            // 1.
            // Store results in the file results list.
            List<FileInfo> result = new List<FileInfo>();

            // 2.
            // Store a stack of our directories.
            Stack<DirectoryInfo> stack = new Stack<DirectoryInfo>();

            // 3.
            // Add initial directory.
            stack.Push(new DirectoryInfo(folderPath));

            // 4.
            // Continue while there are directories to process
            while (stack.Count > 0)
            {
                // A.
                // Get top directory
                DirectoryInfo dir = stack.Pop();

                // Any error in a folder, such as denied access, is swallowed. If reading the files
                // fails, that folder's subfolders are skipped too, but the walk goes on with the
                // rest of the stack.
                try
                {
                    // B
                    // Add all files at this directory to the result List.
                    result.AddRange(dir.GetFiles(fileNamePattern, SearchOption.TopDirectoryOnly));


                    // C
                    // Add all directories at this directory.
                    foreach (DirectoryInfo dn in dir.GetDirectories())
                    {
                        
                            stack.Push(dn);
                        
                    }

                }
                catch
                {
                }
            }
            return result;
        }

    }
}
