/*
 * Plain data holder with an internal name, a display name and a flag marking the entry as a
 * separator. It has no logic.
 */
namespace Mini_NORVATEC {
    public class MiniItem {
        private string _internalName;

        public string InternalName {
            get { return _internalName; }
            set { _internalName = value; }
        }
        private string _Name;

        public string Name {
            get { return _Name; }
            set { _Name = value; }
        }
        private bool _Separator;

        public bool Separator {
            get { return _Separator; }
            set { _Separator = value; }
        }

    }
}
