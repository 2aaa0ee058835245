/*
 * Holds the store catalogue as static tables keyed first by IAPManager.shopType, with a PlayStore
 * branch and an ITunes branch. Both branches list the same eight products, but the PlayStore IDs
 * are all lowercase and the ITunes IDs are camelCase. products gives each store's flat ID list,
 * and productsByCategory splits those IDs into five chapter products and three resource products.
 * chapterProducts, resourceProducts and productPriceValues attach a chapter number, resource
 * amounts and a float price to the same IDs. Nothing links the tables to each other, so adding,
 * renaming or removing a product means editing every table for both stores by hand.
 */
using System.Collections.Generic;

namespace Config
{
    /// <summary>
    /// The class has only static members and a nested enum. It is not marked static, so it can be
    /// instantiated, but an instance carries no state. The readonly modifier only fixes the
    /// references: the dictionaries and lists stay mutable, and any change made through them is
    /// seen by every reader.
    /// </summary>
    public class InAppPurchases
    {
        //store and IAP configurations

        //own products
        public static readonly string androidKey               =  // PUT YOUR APP KEY HERE
            "YOUR_ANDROID_LICENSE_PUBLIC_KEY";
        /// <summary>
        /// The value 25 is kept as a float, and its unit is set by the code that reads it. Because
        /// it is static readonly rather than const, it is read at run time, so assemblies that use
        /// it pick up a changed value without being recompiled.
        /// </summary>
        public static readonly float timeOutTimer             = 25f;
        /// <summary>
        /// Flat ID list for each store. Dictionary lookups with the default string comparer are
        /// case-sensitive, so the all-lowercase PlayStore season pass ID will not match its
        /// camelCase ITunes counterpart, and an ID must come from the same store's list. The
        /// constructor argument 8 is only the initial capacity and equals the current count; adding
        /// more entries simply makes the list grow. Both stores use the same order: four episodes,
        /// the season pass, then the large, medium and small resource packages.
        /// </summary>
        public static readonly Dictionary<IAPManager.shopType, List<string>> products               
                                                                = new Dictionary<IAPManager.shopType, List<string>>
            {
                {
                    IAPManager.shopType.PlayStore, new List<string>(8)
                        {
                            "com.sybemex.cheats4hire.episodetwo",
                            "com.sybemex.cheats4hire.episodethree",
                            "com.sybemex.cheats4hire.episodefour",
                            "com.sybemex.cheats4hire.episodefive",
                            "com.sybemex.cheats4hire.seasonpass",
                            "com.sybemex.cheats4hire.resourcepackagelarge",
                            "com.sybemex.cheats4hire.resourcepackagemedium",
                            "com.sybemex.cheats4hire.resourcepackagesmall"
                        }
                },
                {
                    IAPManager.shopType.ITunes, new List<string>(8)
                        {
                            "com.sybemex.cheats4hire.episodeTwo",
                            "com.sybemex.cheats4hire.episodeThree",
                            "com.sybemex.cheats4hire.episodeFour",
                            "com.sybemex.cheats4hire.episodeFive",
                            "com.sybemex.cheats4hire.seasonPass",
                            "com.sybemex.cheats4hire.resourcePackageLarge",
                            "com.sybemex.cheats4hire.resourcePackageMedium",
                            "com.sybemex.cheats4hire.resourcePackageSmall"
                        }
                }
            };
       
        /// <summary>
        /// Groups the same eight IDs per store by productCategorys: Chapter holds the four episodes
        /// plus the season pass, and Resource holds the three packages. For each store, Chapter
        /// followed by Resource gives the same sequence as products, so a new ID must go into both
        /// tables or category-based code and flat-list code will disagree. Reading a missing store
        /// or category with the indexer throws KeyNotFoundException, while TryGetValue returns
        /// false instead.
        /// </summary>
        public static readonly Dictionary<IAPManager.shopType, Dictionary<productCategorys, List<string>>> productsByCategory
                                                                = new Dictionary<IAPManager.shopType, Dictionary<productCategorys, List<string>>>
            {
                {
                    IAPManager.shopType.PlayStore, new Dictionary<productCategorys, List<string>>
                        {
                            { 
                                productCategorys.Chapter, new List<string>(5)
                                    {
                                        "com.sybemex.cheats4hire.episodetwo",
                                        "com.sybemex.cheats4hire.episodethree",
                                        "com.sybemex.cheats4hire.episodefour",
                                        "com.sybemex.cheats4hire.episodefive",
                                        "com.sybemex.cheats4hire.seasonpass"
                                    }
                            },
                            { 
                                productCategorys.Resource, new List<string>(3)
                                    {
                                        "com.sybemex.cheats4hire.resourcepackagelarge",
                                        "com.sybemex.cheats4hire.resourcepackagemedium",
                                        "com.sybemex.cheats4hire.resourcepackagesmall"
                                    }
                            }
                        }
                },
                {
                    IAPManager.shopType.ITunes, new Dictionary<productCategorys, List<string>>
                        {
                            { 
                                productCategorys.Chapter, new List<string>(5)
                                    {
                                        "com.sybemex.cheats4hire.episodeTwo",
                                        "com.sybemex.cheats4hire.episodeThree",
                                        "com.sybemex.cheats4hire.episodeFour",
                                        "com.sybemex.cheats4hire.episodeFive",
                                        "com.sybemex.cheats4hire.seasonPass"
                                    }
                            },
                            { 
                                productCategorys.Resource, new List<string>(3)
                                    {
                                        "com.sybemex.cheats4hire.resourcePackageLarge",
                                        "com.sybemex.cheats4hire.resourcePackageMedium",
                                        "com.sybemex.cheats4hire.resourcePackageSmall"
                                    }
                            }
                        }
                }
            };
       
        /// <summary>
        /// Maps each chapter product ID to an int that follows the episode number in the ID, from
        /// episode two giving 2 through episode five giving 5. The season pass also maps to 5, so
        /// by this value alone it looks the same as episode five. Resource package IDs are absent,
        /// so indexing with one throws KeyNotFoundException; ContainsKey or TryGetValue separates
        /// chapter IDs from the rest.
        /// </summary>
        public static readonly Dictionary<IAPManager.shopType, Dictionary<string, int>> chapterProducts      
                                                                = new Dictionary<IAPManager.shopType, Dictionary<string, int>>
            {
                { 
                    IAPManager.shopType.PlayStore, new Dictionary<string, int>(5) 
                        {
                            {"com.sybemex.cheats4hire.episodetwo",   2},
                            {"com.sybemex.cheats4hire.episodethree", 3},
                            {"com.sybemex.cheats4hire.episodefour",  4},
                            {"com.sybemex.cheats4hire.episodefive",  5},
                            {"com.sybemex.cheats4hire.seasonpass",   5}
                        }
                },
                { 
                    IAPManager.shopType.ITunes, new Dictionary<string, int>(5)
                        {
                            {"com.sybemex.cheats4hire.episodeTwo",   2},
                            {"com.sybemex.cheats4hire.episodeThree", 3},
                            {"com.sybemex.cheats4hire.episodeFour",  4},
                            {"com.sybemex.cheats4hire.episodeFive",  5},
                            {"com.sybemex.cheats4hire.seasonPass",   5}
                        }
                }
            };

        /// <summary>
        /// Gives the amount of each Resource.resourceType granted per package ID, with standard
        /// always ten times speacial: large 1000/100, medium 500/50, small 200/20. Each inner
        /// dictionary holds only these two types, so looking up any other resourceType member with
        /// the indexer throws, and chapter IDs are not keys here. Worked example: two medium
        /// packages yield 1000 standard and 100 speacial, the same as one large package, but cost 2
        /// × 1.99 = 3.98 against 2.99 in productPriceValues.
        /// </summary>
        public static readonly Dictionary<IAPManager.shopType, Dictionary<string, Dictionary<Resource.resourceType, int>>> resourceProducts 
                                                                = new Dictionary<IAPManager.shopType, Dictionary<string, Dictionary<Resource.resourceType, int>>>
            {
                { 
                    IAPManager.shopType.PlayStore, new Dictionary <string, Dictionary<Resource.resourceType, int>>       
                    {
                        {"com.sybemex.cheats4hire.resourcepackagelarge", new Dictionary<Resource.resourceType, int>
                            {
                                { Resource.resourceType.standard, 1000 },
                                { Resource.resourceType.speacial, 100 }
                            }
                        },
                        {"com.sybemex.cheats4hire.resourcepackagemedium", new Dictionary<Resource.resourceType, int>
                            {
                                { Resource.resourceType.standard, 500 },
                                { Resource.resourceType.speacial, 50 }
                            }
                        },
                        {"com.sybemex.cheats4hire.resourcepackagesmall", new Dictionary<Resource.resourceType, int>
                            {
                                { Resource.resourceType.standard, 200 },
                                { Resource.resourceType.speacial, 20 }
                            }
                        }
                    }
                },
                { 
                    IAPManager.shopType.ITunes, new Dictionary <string, Dictionary<Resource.resourceType, int>>       
                    {
                        {"com.sybemex.cheats4hire.resourcePackageLarge", new Dictionary<Resource.resourceType, int>
                            {
                                { Resource.resourceType.standard, 1000 },
                                { Resource.resourceType.speacial, 100 }
                            }
                        },
                        {"com.sybemex.cheats4hire.resourcePackageMedium", new Dictionary<Resource.resourceType, int>
                            {
                                { Resource.resourceType.standard, 500 },
                                { Resource.resourceType.speacial, 50 }
                            }
                        },
                        {"com.sybemex.cheats4hire.resourcePackageSmall", new Dictionary<Resource.resourceType, int>
                            {
                                { Resource.resourceType.standard, 200 },
                                { Resource.resourceType.speacial, 20 }
                            }
                        }
                    }
                }
            };

        /// <summary>
        /// Per-ID prices stored as float with no currency attached. Values like 0.99f are not exact
        /// in binary, so a sum such as 4 × 0.99f may not show exactly 3.96 unless it is rounded.
        /// Episodes two to five bought separately total 3.96 against 2.99 for the season pass.
        /// Unlike chapterProducts and resourceProducts, this table covers all eight IDs, and both
        /// stores carry identical prices.
        /// </summary>
        public static readonly Dictionary<IAPManager.shopType, Dictionary<string, float>> productPriceValues
                                                                = new Dictionary<IAPManager.shopType, Dictionary<string, float>>
            {
                { 
                    IAPManager.shopType.PlayStore, new Dictionary<string, float>
                    {
                        {"com.sybemex.cheats4hire.episodetwo",           0.99f},
                        {"com.sybemex.cheats4hire.episodethree",         0.99f},
                        {"com.sybemex.cheats4hire.episodefour",          0.99f},
                        {"com.sybemex.cheats4hire.episodefive",          0.99f},
                        {"com.sybemex.cheats4hire.seasonpass",           2.99f},
                        {"com.sybemex.cheats4hire.resourcepackagelarge", 2.99f},
                        {"com.sybemex.cheats4hire.resourcepackagemedium",1.99f},
                        {"com.sybemex.cheats4hire.resourcepackagesmall", 0.99f}
                    }
                },
                {
                    IAPManager.shopType.ITunes, new Dictionary<string, float>
                    {
                        {"com.sybemex.cheats4hire.episodeTwo",           0.99f},
                        {"com.sybemex.cheats4hire.episodeThree",         0.99f},
                        {"com.sybemex.cheats4hire.episodeFour",          0.99f},
                        {"com.sybemex.cheats4hire.episodeFive",          0.99f},
                        {"com.sybemex.cheats4hire.seasonPass",           2.99f},
                        {"com.sybemex.cheats4hire.resourcePackageLarge", 2.99f},
                        {"com.sybemex.cheats4hire.resourcePackageMedium",1.99f},
                        {"com.sybemex.cheats4hire.resourcePackageSmall", 0.99f}
                    }
                }
            };

        //hand entered dictionary of all products with varoius infos
        public static readonly Dictionary<int, Dictionary<string, string>> testProducts =
            new Dictionary<int, Dictionary<string, string>> 
            { 
                { 
                    0, new Dictionary<string, string>
                    {   
                        {"uuid",        "com.sybemex.cheats4hire.episodetwo"},
                        {"price",       "1.99 EUR"},
                        {"currency",    "EUR"},
                        {"title",       "Episode 2: The Cheater's Club"},
                        {"description", "The cheaters are introduced to their new clubroom and the principal is getting suspicious."}
                    }
                },
                { 
                    1, new Dictionary<string, string>
                    {
                        {"uuid",        "com.sybemex.cheats4hire.resourcepackagelarge"},
                        {"price",       "2.99 EUR"},
                        {"currency",    "EUR"},
                        {"title",       "Large Resource Package"},
                        {"description", "1000 of each standard resource 100 of each special resource"}
                    }
                },
                { 
                    2, new Dictionary<string, string>
                    {
                        {"uuid",        "com.sybemex.cheats4hire.resourcepackagemedium"},
                        {"price",       "1.99 EUR"},
                        {"currency",    "EUR"},
                        {"title",       "Medium Resource Package"},
                        {"description", "500 of each standard resource 50 of each special resource"}
                    } 
                },
                { 
                    3, new Dictionary<string, string>
                    {
                        {"uuid",        "com.sybemex.cheats4hire.resourcepackagesmall"},
                        {"price",       "0.99 EUR"},
                        {"currency",    "EUR"},
                        {"title",       "Small Resource Package"},
                        {"description", "200 of each standard resource 20 of each special resource"}
                    }
                },
                { 
                    4, new Dictionary<string, string>
                    {
                        {"uuid",        "com.sybemex.cheats4hire.episodefour"},
                        {"price",       "1.99 EUR"},
                        {"currency",    "EUR"},
                        {"title",       "Episode 4: It's getting tough"},
                        {"description", "The principal´s scheme is uncovered, but he still has an ace up his sleeve!"}
                    }
                },
                {
                    5, new Dictionary<string, string>
                    {
                        {"uuid",        "com.sybemex.cheats4hire.episodefive"},
                        {"price",       "1.99 EUR"},
                        {"currency",    "EUR"},
                        {"title",       "Episode 5: The Final Exams"},
                        {"description", "Final exams are drawing near and  the Cheater's Club has to stop the principal."}
                    }
                },
                { 
                    6, new Dictionary<string, string>
                    {
                        {"uuid",        "com.sybemex.cheats4hire.episodethree"},
                        {"price",       "1.99 EUR"},
                        {"currency",    "EUR"},
                        {"title",       "Episode 3: A Force of Good"},
                        {"description", "The Cheater's Club is on the verge of being uncovered."}
                    }
                },
                { 
                    7, new Dictionary<string, string>
                    {
                        {"uuid",        "com.sybemex.cheats4hire.seasonpass"},
                        {"price",       "2.99 EUR"},
                        {"currency",    "EUR"},
                        {"title",       "Season pass"},
                        {"description", "Help Joseph and the gang against the evil principal! Contains all 5 Episodes!"}
                    }
                }
            };

        //emums
        public enum productCategorys
        {
            /// <summary>
            /// Chapter has the underlying int 0 and Resource has 1; the enum keys the inner
            /// dictionaries of productsByCategory.
            /// </summary>
            Chapter,
            /// <summary>
            /// Reordering or inserting members shifts these numbers, which matters wherever a value
            /// is stored or compared as an int.
            /// </summary>
            Resource
        }
    }
}
