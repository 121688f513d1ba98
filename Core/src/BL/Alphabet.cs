/*
 * Two immutable row kinds share the IRow interface so they can sit in one list: a Section carries
 * only heading text, while an Item adds a person type and an id.
 */
namespace Core.BL
{
    public partial class Alphabet
    {
        public sealed class Section: IRow
        {
            public readonly string text;

            public Section(string text)
            {
                this.text = text;
            }
        }

        public sealed class Item: IRow
        {
            public readonly string text;
            public readonly PersonTypes personType;
            public readonly int id;

            public Item(string text, PersonTypes personType, int id)
            {
                this.text = text;
                this.personType = personType;
                this.id = id;
            }
        }
    }
}
