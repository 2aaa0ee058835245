/*
 * Sets up mail offers: their two types, how many resource offers may be open at once, and a fixed
 * slot per resource.
 */
using System.Collections.Generic;

namespace Config
{
    public class TubeMail
    {
        public enum types
        {
            Mission = 0,
            Money = 1
        }
        
        /// <summary>
        /// Keys run 1 to 5; key 3 gives 10 offers. Reading a key outside this range with the
        /// indexer throws KeyNotFoundException.
        /// </summary>
        public static readonly Dictionary<int, int> simultaneouslyAvailableResourceOffers = new Dictionary<int, int>()
        {
            {1, 5},
            {2, 7},
            {3, 10},
            {4, 10},
            {5, 9}
        };
        
        /// <summary>
        /// Thirteen resources map to slots 0 to 12 with no gaps.
        /// </summary>
        public static readonly Dictionary<Resource.uuids, int> resourceToIndex = new Dictionary<Resource.uuids, int>()
        {
            {Resource.uuids.RadioactiveMaterial, 0},
			{Resource.uuids.Electronics, 1},
			{Resource.uuids.Batteries, 2},
			{Resource.uuids.ChewingGum, 3},
			{Resource.uuids.Plastic, 4},
			{Resource.uuids.Magnet, 5},
			{Resource.uuids.UFOFragments, 6},
			{Resource.uuids.SecretIngredient, 7},
			{Resource.uuids.LightBulbs, 8},
			{Resource.uuids.Casings, 9},
			{Resource.uuids.DuctTape, 10},
			{Resource.uuids.SchoolEquipment, 11},
			{Resource.uuids.MechanicalStuff, 12},
        };
    }
}
