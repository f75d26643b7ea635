/*
 * Pairs a raw-model property name (MapField) with the target entity property it copies into
 * (ActualField).
 */
namespace braneTra.Common
{
    public class FieldMap
    {
        public FieldMap(string mapfield, string actualfield)
        {
            MapField = mapfield;
            ActualField = actualfield;
        }

        public string MapField { get; set; }

        public string ActualField { get; set; }
    }
}
