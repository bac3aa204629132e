/*
 * Stores one link as two IDs, its start in From and its end in To; AhpModel matches on both when
 * removing.
 */
namespace AhpCtrl.Document.json
{
    public class Connection
    {
        private long _from;
        private long _to;

        public long From
        {
            get { return _from; }
            set { _from = value; }
        }

        public long To
        {
            get { return _to; }
            set { _to = value; }
        }

        public Connection(long from, long to)
        {

            From = from;
            To = to;
        }

    }
}
