/*
 * Resource identifiers, their two categories, the starting stock, and the rewards for raising a
 * mission grade. A reward is found in steps: improvementToRewardPackage turns an old and a new
 * grade into a package, the two package tables give numbers per resource type for that package,
 * and typeToResource lists which resources belong to each type.
 */
using static Config.Mission;
using System.Collections.Generic;

namespace Config {
	public class Resource {

		/// <summary>
		/// Thirteen resources; typeToResource puts the first ten in standard and the last three in
		/// speacial.
		/// </summary>
		public enum uuids {
			Plastic,
			Magnet,
			DuctTape,
			ChewingGum,
			Casings,
			Batteries,
			Electronics,
			MechanicalStuff,
			SchoolEquipment,
			LightBulbs,
			RadioactiveMaterial,
			UFOFragments,
			SecretIngredient
		}

		public enum resourceType {
			standard,
			speacial
		}

		/// <summary>
		/// Each name gives the grade moved from and the grade moved to, matching the two keys of
		/// improvementToRewardPackage.
		/// </summary>
		public enum resourceRewardPackage {
			cToB,
			cToA,
			cToAPlus,
			bToA,
			bToAPlus,
			aToAPlus
		}

		/// <summary>
		/// readonly only stops the field from being reassigned; the dictionary's contents can still
		/// be changed. It has an entry for every member of uuids, and four of them start at 0.
		/// </summary>
		public static readonly Dictionary<uuids, int> firstTimeClubResources = new Dictionary<uuids, int>{
			{ uuids.Batteries, 0 },
			{ uuids.Casings, 20 },
			{ uuids.ChewingGum, 30 },
			{ uuids.DuctTape, 30 },
			{ uuids.Electronics, 30 },
			{ uuids.LightBulbs, 30 },
			{ uuids.Magnet, 20 },
			{ uuids.MechanicalStuff, 30 },
			{ uuids.Plastic, 60 },
			{ uuids.RadioactiveMaterial, 0 },
			{ uuids.SchoolEquipment, 0 },
			{ uuids.SecretIngredient, 0 },
			{ uuids.UFOFragments, 3 }
		};

		/// <summary>
		/// Each uuid appears in exactly one of the two lists.
		/// </summary>
		public static readonly Dictionary<resourceType, List<uuids>> typeToResource = new Dictionary<resourceType, List<uuids>>{
			{ 
				resourceType.standard, new List<uuids>{
					uuids.Plastic,
					uuids.Magnet,
					uuids.DuctTape,
					uuids.ChewingGum,
					uuids.Casings,
					uuids.Batteries,
					uuids.Electronics,
					uuids.MechanicalStuff,
					uuids.SchoolEquipment,
					uuids.LightBulbs
				}
			},
			{ 
				resourceType.speacial, new List<uuids>{
					uuids.RadioactiveMaterial,
					uuids.UFOFragments,
					uuids.SecretIngredient
				}
			}
		};

		/// <summary>
		/// The first key is the starting grade and the second the new grade; for example, [C][A]
		/// gives cToA. Only upward moves exist, so APlus has no outer entry, and a same grade or a
		/// lower grade has no inner entry.
		/// </summary>
		public static Dictionary<grades, Dictionary<grades, resourceRewardPackage>> improvementToRewardPackage = new Dictionary<grades, Dictionary<grades, resourceRewardPackage>>{
			{
				grades.C, new Dictionary<grades, resourceRewardPackage>{
					{
						grades.B,
						resourceRewardPackage.cToB
					},
					{
						grades.A,
						resourceRewardPackage.cToA
					},
					{
						grades.APlus,
						resourceRewardPackage.cToAPlus
					}
				}
			},
			{
				grades.B, new Dictionary<grades, resourceRewardPackage>{
					{
						grades.A,
						resourceRewardPackage.bToA
					},
					{
						grades.APlus,
						resourceRewardPackage.bToAPlus
					}
				}
			},
			{
				grades.A, new Dictionary<grades, resourceRewardPackage>{
					{
						grades.APlus,
						resourceRewardPackage.aToAPlus
					}
				}
			}
		};

		/// <summary>
		/// Only packages that end at APlus carry a speacial entry, 5 in each case; for example,
		/// bToAPlus gives 20 standard and 5 speacial. Indexing speacial on cToB, cToA or bToA
		/// throws.
		/// </summary>
		public static Dictionary<resourceRewardPackage, Dictionary<resourceType, int>> rewardPackageToUnits = new Dictionary<resourceRewardPackage, Dictionary<resourceType, int>>{
			{
				resourceRewardPackage.cToB, new Dictionary<resourceType, int>{
					{
						resourceType.standard,
						5
					}
				}
			},
			{
				resourceRewardPackage.cToA, new Dictionary<resourceType, int>{
					{
						resourceType.standard,
						10
					}
				}
			},
			{
				resourceRewardPackage.cToAPlus, new Dictionary<resourceType, int>{
					{
						resourceType.standard,
						30
					},
					{
						resourceType.speacial,
						5
					}
				}
			},
			{
				resourceRewardPackage.bToA, new Dictionary<resourceType, int>{
					{
						resourceType.standard,
						10
					}
				}
			},
			{
				resourceRewardPackage.bToAPlus, new Dictionary<resourceType, int>{
					{
						resourceType.standard,
						20
					},
					{
						resourceType.speacial,
						5
					}
				}
			},
			{
				resourceRewardPackage.aToAPlus, new Dictionary<resourceType, int>{
					{
						resourceType.standard,
						15
					},
					{
						resourceType.speacial,
						5
					}
				}
			}
		};

		/// <summary>
		/// Same keys and shape as rewardPackageToUnits but with smaller numbers; for example,
		/// cToAPlus gives 3 standard and 1 speacial here, against 30 and 5 there.
		/// </summary>
		public static Dictionary<resourceRewardPackage, Dictionary<resourceType, int>> rewardPackageToAmount = new Dictionary<resourceRewardPackage, Dictionary<resourceType, int>>{
			{
				resourceRewardPackage.cToB, new Dictionary<resourceType, int>{
					{
						resourceType.standard,
						1
					}
				}
			},
			{
				resourceRewardPackage.cToA, new Dictionary<resourceType, int>{
					{
						resourceType.standard,
						2
					}
				}
			},
			{
				resourceRewardPackage.cToAPlus, new Dictionary<resourceType, int>{
					{
						resourceType.standard,
						3
					},
					{
						resourceType.speacial,
						1
					}
				}
			},
			{
				resourceRewardPackage.bToA, new Dictionary<resourceType, int>{
					{
						resourceType.standard,
						2
					}
				}
			},
			{
				resourceRewardPackage.bToAPlus, new Dictionary<resourceType, int>{
					{
						resourceType.standard,
						3
					},
					{
						resourceType.speacial,
						1
					}
				}
			},
			{
				resourceRewardPackage.aToAPlus, new Dictionary<resourceType, int>{
					{
						resourceType.standard,
						3
					},
					{
						resourceType.speacial,
						1
					}
				}
			}
		};
		
	}
}
