/*
 * Pairs a display string with any object, so a list or combo box shows the name while code reads
 * the attached Tag.
 */
namespace CDCE949Project
{
    public class TaggedItem
    {
        private string m_strDisplayname;
        public object m_Tag;

        public TaggedItem(string DisplayName, object Tag)
        {
            m_strDisplayname = DisplayName;
            m_Tag = Tag;
        }

        /// <summary>
        /// List controls call ToString for each item's caption.
        /// </summary>
        public override string ToString()
        {
            return m_strDisplayname;
        }
        public object Tag
        {
            get { return m_Tag; }
            set { m_Tag = value; }
        }
    }
}
