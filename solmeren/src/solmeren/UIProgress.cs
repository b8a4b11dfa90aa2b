/*
 * Carries progress data for one item: source and destination names, a size, an index and a copy
 * flag. The constructor sets them all, but they are public fields.
 */
using System.Windows.Forms;

namespace solmeren
{
    public class UIProgress
    {
        public int index;        
        public string namesrc;
        public string namedst;        
        public long size;
        public bool copy;
        
        public UIProgress(string namesrc_, string namedst_, long size_  ,int index_, bool copy_)
        {
            namesrc = namesrc_;
            namedst = namedst_;                        
            size = size_; 
            index = index_;
            copy = copy_;
        }   
    }
}
