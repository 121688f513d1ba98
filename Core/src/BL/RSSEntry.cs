/*
 * An entity derived from BusinessEntityBasePK that adds one field, Published.
 */
namespace Core.BL
{
    using System;

    using Core.BL.Contracts;

    public class RSSEntry : BusinessEntityBasePK
    {
        public DateTime Published { get; set; }
    }
}
