using System.Collections.Generic;
using Entity;
using ExportConfig.Entity;

namespace BLL
{
    public class ATPHandle
    {
        public IEnumerable<ATP> GetATP(SearchCollection condition)
        {
            // Only a first condition equal to "1" selects the first sample set; a null or empty
            // collection or any other value falls through to the second set.
            if (condition != null && condition.Count > 0 && condition[0].Value == "1")
            {
                ATP[] result = new ATP[2];
                result[0] = new ATP("1", "1", 1, 1);
                result[1] = new ATP("2", "2", 2,2);
                return result;
            }
            else
            {
                ATP[] result = new ATP[2];
                result[0] = new ATP("3", "3", 3,3);
                result[1] = new ATP("4", "4", 4, 4);
                return result;
            }
        }
    }
}
