// Stand-in for what Excel's workbooks and Word's documents share (neither program can be had
// here): saving and closing.
namespace Office
{
    public class OfficeFile
    {
        public bool Saved { get; private set; }
        public bool Closed { get; private set; }

        public void Save()
        {
            Saved = true;
        }

        public void Close(bool saveChanges)
        {
            if (saveChanges)
                Save();
            Closed = true;
        }
    }
}
