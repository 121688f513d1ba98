/*
 * Records a favorite as an entity key plus its entity type; EntityId is marked obsolete.
 */
using System;
using Core.BL.Contracts;

namespace Core.BL
{
    public class Favorite : BusinessEntityBasePK
    {
        public Favorite()
        {
        }
        [Obsolete("Not used, the ID is like quicksand, always moving and changing")]
        public int EntityId { get; set; }

        public int EntityKey { get; set; }

        public EntityTypes Type { get; set; }
    }
}
