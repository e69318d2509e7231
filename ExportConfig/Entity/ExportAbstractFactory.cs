/*
 * Builds export rows for entities of type T. A subclass supplies the head strings, an entity query
 * over a SearchCollection and one row per entity. CreateHead wraps the head strings in an
 * ExportItem. CreateContent runs the query once and passes the results to ContentIterator, which
 * turns each entity into a row on demand through the factory's GetContent. SearchCollection holds
 * search values in the order they were added.
 */
using System.Collections.Generic;

namespace ExportConfig.Entity
{
    /// <summary>
    /// Search values, by position.
    /// </summary>
    public class SearchCollection
    {
        /// <summary>
        /// Values keep the order in which Add was called, and the indexer reads by that position,
        /// so an index outside 0..Count-1 throws from the list.
        /// </summary>
        private List<SearchParam> list = new List<SearchParam>();

        public SearchParam this[int index] { get => this.list[index]; }

        public int Count { get => this.list.Count; }

        public void Add(SearchParam param)
        {
            this.list.Add(param);
        }
    }

    /// <summary>
    /// Export of entities of type T: the head row from GetHeads, then a row per entity from GetContent.
    /// </summary>
    public abstract class ExportAbstractFactory<T> : IExportFactory
    {
        private string headFormat;

        /// <summary>
        /// Style of the head row.
        /// </summary>
        public string HeadFormat { get => headFormat; set => headFormat = value; }

        public abstract string[] GetHeads();
        public abstract IEnumerable<T> GetEntity(SearchCollection condition);
        public abstract string[] GetContent(T t);

        public IExportItem CreateHead()
        {
            return new ExportItem(this.GetHeads());
        }

        public IContentIterator CreateContent(SearchCondition condition)
        {
            // A SearchCondition is a SearchCollection, so it goes to GetEntity unchanged; the
            // query runs here, before any row is read.
            return new ContentIterator<T>(this, this.GetEntity(condition));
        }
    }

    internal class ExportItem : IExportItem
    {
        private string[] values;

        public ExportItem(string[] values)
        {
            this.values = values;
        }

        public string[] Print()
        {
            return this.values;
        }
    }

    internal class ContentIterator<T> : IContentIterator
    {
        private ExportAbstractFactory<T> factory;
        private List<T> entities;
        private int index;

        public ContentIterator(ExportAbstractFactory<T> factory, IEnumerable<T> entities)
        {
            this.factory = factory;
            // Copying into a list enumerates the query once, so later Next calls see a fixed
            // snapshot and HasNext can compare against a known Count.
            this.entities = new List<T>(entities);
        }

        public bool HasNext()
        {
            return this.index < this.entities.Count;
        }

        public IExportItem Next()
        {
            // The index advances after the read, so calling Next once HasNext is false throws from
            // the list indexer.
            return new ExportItem(this.factory.GetContent(this.entities[this.index++]));
        }
    }
}
