/*
 * An entity derived from BusinessEntityBasePK, adding an integer Key and a Date.
 */
namespace Core.BL
{
    using System;

    using Core.BL.Contracts;

    public class Twitter : BusinessEntityBasePK
    {
        public int Key { get; set; }

        public DateTime Date { get; set; }
    }
}
