using System.Windows.Forms;

namespace PriveLix
{
    //双缓冲的ListView，刷新时不闪烁
    public class ListViewDoubleBuffer : ListView
    {
        public ListViewDoubleBuffer()
        {
            DoubleBuffered = true;
        }
    }

    public class DoubleBufferListView : ListViewDoubleBuffer
    {
    }
}
