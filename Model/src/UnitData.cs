/*
 * Pairs a unit's numeric id with its name. The parameterless constructor leaves name null, so
 * ToString then returns null.
 */
namespace Model
{
    public class UnitData
    {
        // ID
        public int id;
        // 단위 명
        public string name;

        public UnitData()
        {

        }

        public UnitData(int id, string name)
        {
            this.id = id;
            this.name = name;
        }

        public override string ToString()
        {
            return name;
        }
    }

}
