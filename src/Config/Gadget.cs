/*
 * Holds the game's gadget configuration as static lookup tables, most of them keyed by the gadget
 * enum. There is no logic here. Callers read a gadget's type, resource cost, attribute factors,
 * optional cooldown, unlock level and its character, teacher or location targets from separate
 * tables, so a new gadget must be added to every table that should know it. Every gadget has an
 * entry in typeList, attributeFactorDictionary and resourceCosts, and each appears in exactly one
 * availability list. cooldownDuration, gadgetCharacterDictonary and gadgetLocationDictonary cover
 * only some gadgets, so indexing them with any other gadget throws KeyNotFoundException.
 */
using System.Collections.Generic;

namespace Config
{
	/*--------------------------------------------------------------------
		Gadget config.
---------------------------------------------------------------------*/
	
	public class Gadget
	{
		/// <summary>
		/// Members take implicit values 0 to 13 in declaration order, so inserting or reordering
		/// members changes the numbers behind them. The trailing comments give each gadget's type,
		/// which agrees with typeList.
		/// </summary>
		public enum uuids
		{
			/// <summary>
			/// Carries an Experience factor of 1.5 and unlocks at level 1.
			/// </summary>
			XPFactor, 							// XP Factor 						(Mission)
			/// <summary>
			/// Carries a Money factor of 1.5, costs 20 Plastic, 30 ChewingGum and 30 Batteries, and
			/// unlocks at level 1.
			/// </summary>
			FatCat,								// Fat Cat							(Mission)
			/// <summary>
			/// Combines the effects of XP Factor and Fat Cat at a lower 1.25 each for Experience
			/// and Money. It unlocks at level 3 and is the only Mission gadget that costs
			/// UFOFragments and RadioactiveMaterial.
			/// </summary>
			JackpotBaby,						// Jackpot Baby						(Mission)

			/// <summary>
			/// The four walkspeed gadgets share a WalkSpeed factor of 1.5 and differ in which
			/// characters gadgetCharacterDictonary lists for them; this one lists Nerd alone.
			/// </summary>
			WalkspeedAcceleratorNerd, 			// Board all students in Nerd		(Mission)
			/// <summary>
			/// Lists Jock alone and has the same 30/30/30 cost as the Nerd and Cheerleader
			/// variants.
			/// </summary>
			WalkspeedAcceleratorJock,			// Board all students in Jock		(Mission)
			/// <summary>
			/// Lists Cheerleader alone and unlocks at level 1 with the other single-group variants.
			/// </summary>
			WalkspeedAcceleratorCheerleader, 	// Board all students in Cheerleader(Mission)
			/// <summary>
			/// Lists Nerd, Cheerleader and Jock, so it covers all three single-group variants at
			/// once. It costs 80 of each of their resources plus 3 SecretIngredient and unlocks at
			/// level 3.
			/// </summary>
			WalkspeedAcceleratorAll, 			// Board all students				(Mission)

			/// <summary>
			/// Each of the three Club discounts carries a Money factor below 1 and is tied to one
			/// location in gadgetLocationDictonary. This one has a factor of 0.25, belongs to
			/// CheatersClub and unlocks at level 1.
			/// </summary>
			ConstructionDiscount,				// Construction Discount			(Club)
			/// <summary>
			/// Has a Money factor of 0.1, the smallest discount, and belongs to GadgetWorkBench. It
			/// unlocks at level 2.
			/// </summary>
			WorkbenchDiscount,					// Workbench Discount				(Club)
			/// <summary>
			/// Has a Money factor of 0.25 and belongs to ResearchLaboratory. Its cost differs from
			/// the workbench discount only by using 35 Magnet in place of 35 Batteries.
			/// </summary>
			ResearchlabDiscount,				// Researchlab Discount				(Club)

			/// <summary>
			/// Has a WalkSpeed factor of 0.4, below the 1.5 of the walkspeed gadgets. It is the
			/// only entry in gadgetTeacherDictionary and has a cooldown of 30.0.
			/// </summary>
			DontBeHasty,						// Don't Be Hasty					(MissionInstant)
			/// <summary>
			/// Has a MissionTime value of 15.0, the only factor above 2 in
			/// attributeFactorDictionary, and a cooldown of 15.0.
			/// </summary>
			Overtime,							// Overtime							(MissionInstant)
			/// <summary>
			/// Has a Detection factor of 1.0. It is the only MissionInstant gadget without a
			/// cooldownDuration entry, so reading cooldownDuration[uuids.UndoDetection] throws
			/// KeyNotFoundException.
			/// </summary>
			UndoDetection,						// Undo Detection					(MissionInstant)
			/// <summary>
			/// Has a DLinkSpeed factor of 2.0 and a cooldown of 30.0, and it is the only gadget
			/// unlocked at availability level 4.
			/// </summary>
			DLinkAccelerator,					// D-Link Accelerator				(MissionInstant)
		}

		// cooldown time per gadget category
		public static readonly Dictionary<uuids, float> cooldownDuration = new Dictionary<uuids, float>(){
			{ uuids.DontBeHasty, 30.0f },
			{ uuids.DLinkAccelerator, 30.0f },
			{ uuids.Overtime, 15.0f },
		};

		// gadget  attribute influence factors on certain attributes
		public static readonly Dictionary<uuids, Dictionary<attribute, float>> attributeFactorDictionary = new Dictionary<uuids, Dictionary<attribute, float>>(){
			{ uuids.XPFactor, 							new Dictionary<attribute, float>() { { attribute.Experience, 1.5f } } },
			{ uuids.FatCat, 							new Dictionary<attribute, float>() { { attribute.Money, 1.5f } } },
			{ uuids.JackpotBaby, 						new Dictionary<attribute, float>() { { attribute.Experience, 1.25f }, { attribute.Money, 1.25f } } },
			{ uuids.WalkspeedAcceleratorNerd, 			new Dictionary<attribute, float>() { { attribute.WalkSpeed, 1.5f } } },
			{ uuids.WalkspeedAcceleratorJock, 			new Dictionary<attribute, float>() { { attribute.WalkSpeed, 1.5f } } },
			{ uuids.WalkspeedAcceleratorCheerleader, 	new Dictionary<attribute, float>() { { attribute.WalkSpeed, 1.5f } } },
			{ uuids.WalkspeedAcceleratorAll, 			new Dictionary<attribute, float>() { { attribute.WalkSpeed, 1.5f } } },
			{ uuids.DontBeHasty, 						new Dictionary<attribute, float>() { { attribute.WalkSpeed, 0.4f } } },
			{ uuids.ConstructionDiscount, 				new Dictionary<attribute, float>() { { attribute.Money, 0.25f } } },
			{ uuids.WorkbenchDiscount, 					new Dictionary<attribute, float>() { { attribute.Money, 0.1f } } },
			{ uuids.ResearchlabDiscount, 				new Dictionary<attribute, float>() { { attribute.Money, 0.25f } } },
			{ uuids.Overtime, 							new Dictionary<attribute, float>() { { attribute.MissionTime, 15.0f } } },
			{ uuids.UndoDetection, 						new Dictionary<attribute, float>() { { attribute.Detection, 1.0f } } },
			{ uuids.DLinkAccelerator, 					new Dictionary<attribute, float>() { { attribute.DLinkSpeed, 2.0f} } },
		};

		/// <summary>
		/// Gadget categories used by typeList, with values 0 to 2 in declaration order.
		/// </summary>
		public enum types
		{
			/// <summary>
			/// Covers four gadgets, and every key in cooldownDuration is one of them.
			/// </summary>
			MissionInstant,										
			/// <summary>
			/// Covers seven gadgets: the three Experience and Money boosters and the four walkspeed
			/// gadgets.
			/// </summary>
			Mission,
			/// <summary>
			/// Covers the three discount gadgets, and each of them has a location list in
			/// gadgetLocationDictonary.
			/// </summary>
			Club
		}

		// type of each gadget
		public static readonly Dictionary<uuids, types> typeList = new Dictionary<uuids, types>() {
			{ uuids.DontBeHasty, types.MissionInstant },
			{ uuids.Overtime, types.MissionInstant },
			{ uuids.UndoDetection, types.MissionInstant },
			{ uuids.DLinkAccelerator, types.MissionInstant },
			{ uuids.XPFactor, types.Mission },
			{ uuids.FatCat, types.Mission },
			{ uuids.JackpotBaby, types.Mission },
			{ uuids.WalkspeedAcceleratorNerd, types.Mission},
			{ uuids.WalkspeedAcceleratorJock, types.Mission},
			{ uuids.WalkspeedAcceleratorCheerleader, types.Mission},
			{ uuids.WalkspeedAcceleratorAll, types.Mission},
			{ uuids.ConstructionDiscount, types.Club },
			{ uuids.WorkbenchDiscount, types.Club },
			{ uuids.ResearchlabDiscount, types.Club },
		};

		// resource costs of gadgets
		public static readonly Dictionary<uuids, Dictionary<Resource.uuids, int>> resourceCosts = new Dictionary<uuids, Dictionary<Resource.uuids, int>>() {
			
			{ uuids.XPFactor, new Dictionary<Resource.uuids, int>() { 
					{ Resource.uuids.Plastic, 20 },
					{ Resource.uuids.Casings, 20 }, 	
					{ Resource.uuids.DuctTape, 30 }, 
				} 
			},

			{ uuids.FatCat, new Dictionary<Resource.uuids, int>() { 
					{ Resource.uuids.Plastic, 20 },
					{ Resource.uuids.ChewingGum, 30 }, 	
					{ Resource.uuids.Batteries, 30 }, 
				} 
			},

			{ uuids.JackpotBaby, new Dictionary<Resource.uuids, int>() { 
					{ Resource.uuids.Plastic, 50 },
					{ Resource.uuids.Batteries, 50 }, 	
					{ Resource.uuids.LightBulbs, 40 }, 	
					{ Resource.uuids.UFOFragments, 2 },	
					{ Resource.uuids.RadioactiveMaterial, 2 }, 
				} 
			},

			{ uuids.DontBeHasty, new Dictionary<Resource.uuids, int>() { 
					{ Resource.uuids.DuctTape, 30 },
					{ Resource.uuids.ChewingGum, 30 }, 	
					{ Resource.uuids.Plastic, 30 }, 
					{ Resource.uuids.UFOFragments, 3 },					
				} 
			},	

			{ uuids.WalkspeedAcceleratorNerd, new Dictionary<Resource.uuids, int>() { 
					{ Resource.uuids.MechanicalStuff, 30 },
					{ Resource.uuids.ChewingGum, 30 }, 	
					{ Resource.uuids.Electronics, 30 }, 
				} 
			},	

			{ uuids.WalkspeedAcceleratorJock, new Dictionary<Resource.uuids, int>() { 
					{ Resource.uuids.MechanicalStuff, 30 },
					{ Resource.uuids.ChewingGum, 30 }, 	
					{ Resource.uuids.Electronics, 30 }, 
				} 
			},

			{ uuids.WalkspeedAcceleratorCheerleader, new Dictionary<Resource.uuids, int>() { 
					{ Resource.uuids.MechanicalStuff, 30 },
					{ Resource.uuids.ChewingGum, 30 }, 	
					{ Resource.uuids.Electronics, 30 }, 
				} 
			},

			{ uuids.WalkspeedAcceleratorAll, new Dictionary<Resource.uuids, int>() { 
					{ Resource.uuids.MechanicalStuff, 80 },
					{ Resource.uuids.ChewingGum, 80 }, 	
					{ Resource.uuids.Electronics, 80 }, 
					{ Resource.uuids.SecretIngredient, 3 }, 
				} 
			},

			{ uuids.ConstructionDiscount, new Dictionary<Resource.uuids, int>() { 
					{ Resource.uuids.SchoolEquipment, 50 },
					{ Resource.uuids.Plastic, 40 }, 	
					{ Resource.uuids.Casings, 35 }, 
				} 
			},	

			{ uuids.WorkbenchDiscount, new Dictionary<Resource.uuids, int>() { 
					{ Resource.uuids.SchoolEquipment, 50 },
					{ Resource.uuids.Plastic, 40 }, 	
					{ Resource.uuids.Batteries, 35 }, 
				} 
			},	

			{ uuids.ResearchlabDiscount, new Dictionary<Resource.uuids, int>() { 
					{ Resource.uuids.SchoolEquipment, 50 },
					{ Resource.uuids.Plastic, 40 }, 	
					{ Resource.uuids.Magnet, 35 }, 
				} 
			},																						

			{ uuids.Overtime, new Dictionary<Resource.uuids, int>() { 
					{ Resource.uuids.Magnet, 20 },
					{ Resource.uuids.Plastic, 40 }, 	
					{ Resource.uuids.LightBulbs, 30 }, 	
					{ Resource.uuids.UFOFragments, 3 }, 
				} 
			},	

			{ uuids.UndoDetection, new Dictionary<Resource.uuids, int>() { 
					{ Resource.uuids.Batteries, 40 },
					{ Resource.uuids.Magnet, 40 }, 	
					{ Resource.uuids.DuctTape, 60 }, 	
					{ Resource.uuids.RadioactiveMaterial, 3 }, 
				} 
			},	

			{ uuids.DLinkAccelerator, new Dictionary<Resource.uuids, int>() { 
					{ Resource.uuids.Magnet, 40 },
					{ Resource.uuids.Casings, 50 }, 	
					{ Resource.uuids.LightBulbs, 30 }, 	
					{ Resource.uuids.RadioactiveMaterial, 3 }, 
				} 
			},	
		};

		// level by gadget unlock level
		public static readonly Dictionary<int, List< uuids > > availability = new Dictionary<int, List<uuids>>() {
			{ 0, new List<uuids>() },
			{ 1, new List<uuids>() { 
					uuids.WalkspeedAcceleratorNerd,
					uuids.WalkspeedAcceleratorJock,
					uuids.WalkspeedAcceleratorCheerleader,
					uuids.DontBeHasty,
					uuids.XPFactor, 
					uuids.FatCat, 
					uuids.Overtime,
					uuids.ConstructionDiscount } 
			},
			{ 2, new List<uuids>() { 
					uuids.UndoDetection,
					uuids.WorkbenchDiscount, 
					uuids.ResearchlabDiscount } 
			},
			{ 3, new List<uuids>() { 
					uuids.JackpotBaby, 
					uuids.WalkspeedAcceleratorAll,
				} 
			},
			{ 4, new List<uuids>() { 
					uuids.DLinkAccelerator,
				} 
			},
		};

		// amount of gadget spots by room level
		public static Dictionary<int, int> gadgetSpotsByRoomLevel = new Dictionary<int, int>() { 
			{ 1, 1 },
			{ 2, 2 },
			{ 3, 3 },
			{ 4, 4 },
		};

		// category attribute factor depends on gadget category
		public enum attribute
		{
			/// <summary>
			/// Used at 1.5 by the four walkspeed gadgets and at 0.4 by DontBeHasty.
			/// </summary>
			WalkSpeed,
			/// <summary>
			/// Used by XPFactor at 1.5 and by JackpotBaby at 1.25.
			/// </summary>
			Experience,
			/// <summary>
			/// Used at 1.5 by FatCat and 1.25 by JackpotBaby, and at 0.25, 0.1 and 0.25 by the Club
			/// discounts, so this one attribute holds both boosts above 1 and discounts below 1.
			/// </summary>
			Money,
			/// <summary>
			/// Used only by Overtime, at 15.0.
			/// </summary>
			MissionTime,
			/// <summary>
			/// Used only by UndoDetection, at 1.0.
			/// </summary>
			Detection,
			/// <summary>
			/// Used only by DLinkAccelerator, at 2.0.
			/// </summary>
			DLinkSpeed
		}

		// gadget nerd assignment
		public static readonly Dictionary<uuids, List<Character.uuids>> gadgetCharacterDictonary = new Dictionary<uuids, List<Character.uuids>>(){
			{ uuids.WalkspeedAcceleratorNerd, new List<Character.uuids>() { Character.uuids.Nerd } },
			{ uuids.WalkspeedAcceleratorJock, new List<Character.uuids>() { Character.uuids.Jock } },
			{ uuids.WalkspeedAcceleratorCheerleader, new List<Character.uuids>() { Character.uuids.Cheerleader } },
			{ uuids.WalkspeedAcceleratorAll, new List<Character.uuids>() { Character.uuids.Nerd, Character.uuids.Cheerleader, Character.uuids.Jock } },

		};

		// teacher gadget assignment
		public static readonly List<uuids> gadgetTeacherDictionary = new List<uuids>(){
			{ uuids.DontBeHasty },
		};

		// location gadget assignment
		public static readonly Dictionary<uuids, List<Location.uuids>> gadgetLocationDictonary = new Dictionary<uuids, List<Location.uuids>>(){
			{ uuids.ConstructionDiscount, new List<Location.uuids>() { Location.uuids.CheatersClub } },
			{ uuids.WorkbenchDiscount, new List<Location.uuids>() { Location.uuids.GadgetWorkBench } },
			{ uuids.ResearchlabDiscount, new List<Location.uuids>() { Location.uuids.ResearchLaboratory} },
		};
	}
}
