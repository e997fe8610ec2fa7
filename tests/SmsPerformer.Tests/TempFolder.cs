using System;
using System.IO;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SmsPerformer.Tests
{
    /// <summary>
    /// A fresh folder made the current one, as the program reads its files from the folder it
    /// runs in.
    /// </summary>
    public sealed class TempFolder : IDisposable
    {
        private readonly string PreviousFolder = Environment.CurrentDirectory;

        public TempFolder()
        {
            Path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "smsp-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path);
            Environment.CurrentDirectory = Path;
        }

        public string Path { get; private set; }

        public string File(string name)
        {
            return System.IO.Path.Combine(Path, name);
        }

        public void Dispose()
        {
            Environment.CurrentDirectory = PreviousFolder;
            try
            {
                Directory.Delete(Path, true);
            }
            catch (IOException)
            {
            }
        }
    }
}
