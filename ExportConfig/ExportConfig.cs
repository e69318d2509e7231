using System.Runtime.Serialization;
using ExportConfig.Entity;

namespace ExportConfig
{
    /// <summary>
    /// One row of the exported sheet.
    /// </summary>
    public interface IExportItem
    {
        string[] Print();
    }

    /// <summary>
    /// The content rows, in order.
    /// </summary>
    public interface IContentIterator
    {
        bool HasNext();
        IExportItem Next();
    }

    /// <summary>
    /// Makes the head row and the content rows of one export.
    /// </summary>
    public interface IExportFactory
    {
        IExportItem CreateHead();
        IContentIterator CreateContent(SearchCondition condition);
    }

    /// <summary>
    /// One search value, as the service's client sends it.
    /// </summary>
    [DataContract]
    public class SearchParam
    {
        private string value;

        [DataMember]
        public string Value { get => value; set => this.value = value; }
    }

    /// <summary>
    /// The search values of one call, as the service builds them.
    /// </summary>
    public class SearchCondition : SearchCollection
    {
    }
}
