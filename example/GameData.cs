// Plain game data for the scene lists (heroes, skills, items, sign-up days, exchange rates, help
// texts, achievements) and the prefabs the scripts load: the heroes, under their Name_System, and
// the GameManager.
using System.Linq;
using UnityEngine;

public static partial class Scenes
{
    /// <summary>
    /// Hero order defines each hero's index: Attribute, the skill cast, skillPrefabs, heroPrefabs
    /// and Data_Singleton.selectedHeroIndex all index into this array, so reordering it changes
    /// which hero every index means.
    /// </summary>
    public static readonly string[] HeroNames = { "Chick_Dumb", "Chick_Bomb", "Chick_Chuck", "Chick_Rocket", "Chick_MaMa", "Chick_Invisiable", "Chick_Super" };
    public const int ItemCount = 8;
    /// <summary>
    /// StartLives is the same 30 that the exchange-rate list sets as MaxLife.
    /// </summary>
    public const int StartLives = 30, StartCoins = 100, StartDiamonds = 10;

    /// <summary>A price in each market: diamonds 1 (Chinese), 2 (English), 3 (Malaysia), 4 (Indonesia),
    /// 5 (Philippines), 6 (Thai), 7 (Vietnamese), 8 (Singapore) times the factor; coins a hundred times that.</summary>
    public static CurrencyCost Prices(int factor)
    {
        // Worked through for factor 3: the first market costs 3 diamonds and 300 coins, the second
        // 6 and 600, and so on up to 24 diamonds and 2400 coins in the eighth.
        return new CurrencyCost
        {
            DiamondCost_CHN = factor, CoinCost_CHN = 100 * factor, DiamondCost_ENG = 2 * factor, CoinCost_ENG = 200 * factor,
            DiamondCost_Mal = 3 * factor, CoinCost_Mal = 300 * factor, DiamondCost_Ind = 4 * factor, CoinCost_Ind = 400 * factor,
            DiamondCost_Phi = 5 * factor, CoinCost_Phi = 500 * factor, DiamondCost_Thai = 6 * factor, CoinCost_Thai = 600 * factor,
            DiamondCost_Vit = 7 * factor, CoinCost_Vit = 700 * factor, DiamondCost_Singapore = 8 * factor, CoinCost_Singapore = 800 * factor,
        };
    }

    static BaseAttribute Attribute(int index, string name)
    {
        // Only Name_ENG is derived from the name, with underscores turned to spaces (Chick_Bomb
        // gives Chick Bomb); the other language names are a fixed prefix plus the index, and both
        // textures are new, named after the system name.
        return new BaseAttribute
        {
            Index = index, Name_System = name, Name_ENG = name.Replace('_', ' '), Name_CHN = "小鸡" + index, Name_Thai = "ไก่ " + index,
            Name_Vitname = "Gà " + index, Icon = new Texture2D { name = "icon_" + name }, SkillIcon = new Texture2D { name = "skill_" + name },
        };
    }

    static UpgradeStep[] Steps(float first, float step)
    {
        // Four steps numbered 1 to 4, each costing Prices of its number; the value grows linearly,
        // so Steps(20f, -2f) gives 20, 18, 16 and 14.
        return Enumerable.Range(0, 4).Select(i => new UpgradeStep { Cost = Prices(i + 1), Value = first + step * i, Number = i + 1 }).ToArray();
    }

    static readonly SkillEnumName.skillEnumName[] ItemKinds = { SkillEnumName.skillEnumName.Item_Doll, SkillEnumName.skillEnumName.Item_Bomb, SkillEnumName.skillEnumName.Item_HourGlass, SkillEnumName.skillEnumName.Item_Ballon };

    static SkillEnumName Skill(SkillEnumName.skillEnumName name) { return new SkillEnumName { skillenumname = name }; }

    /// <summary>A skill: a bullet after 0.5 s that stays 1 s, an explosion after 1 s that stays 0.5 s, and a sound where it is used.</summary>
    static GameObject SkillPrefab(SkillEnumName.skillEnumName skill)
    {
        // The enum's own name is the object name and the base of the bullet, explosion and sound
        // prefab names, which append _Bullet, _Explosion and _Sound.
        string name = skill.ToString();
        var go = Obj(name);
        go.Add<SkillBaseData>(s =>
        {
            s.Select_SkillEnumName = Skill(skill);
            s.BulletAttrbute = new BulletAttri { BulletPrefab = Engine.Prefab(null, () => Obj(name + "_Bullet")), BulletDelayTime = 0.5f, BulletExistTime = 1f };
            s.ExploreAttribute = new ExplorationAttri { BulletExplorePrefab = Engine.Prefab(null, () => Obj(name + "_Explosion")), ExploreDelayTime = 1f, ExploreExitTime = 0.5f };
            s.OtherAttribute = new OtherAttri { Other_SFX_Prefab = Engine.Prefab(null, () => Obj(name + "_Sound")), InitialPos = new Transform[0] };
        });
        return go;
    }

    /// <summary>The lists of the level map; the heroes are listed in reverse of their index.</summary>
    static void GameLists()
    {
        var lists = Obj("Lists");
        // Hero i gets Attribute(i), fresh upgrade tables, the skill whose enum value is i, and an
        // unlock price of factor 10*(i+1) (Chick_Dumb 10, Chick_Super 70); after Reverse,
        // Characters[0] is Chick_Super with Index 6, so a hero's array position is 6 minus its
        // index.
        lists.Add<List_Character>(l => l.Characters = HeroNames.Select((name, i) => new CharacterInfo
        {
            ChrBaseAttri = Attribute(i, name),
            ChrAttri = Upgrades(),
            ChrSkills = new CharacterSkills { MainSkillName = Skill((SkillEnumName.skillEnumName)i) },
            ChrUnlockCost = Prices(10 * (i + 1)),
        }).Reverse().ToArray());
        // skillPrefabs and itemPrefabs are read when these lambdas run, so they are null unless
        // RegisterPrefabs has run before.
        lists.Add<List_Skill>(l => l.AllOfSkills = skillPrefabs);
        lists.Add<List_ItemSkills>(l => l.ItemSkills = itemPrefabs);
        lists.Add<List_LevelInfo>(l => l.helpText = new[] { new HelpText(), new HelpText(), new HelpText() });
        // Seven days: the currency value cycles 1, 2, 3, 1, 2, 3, 1, and only the third and
        // seventh days (i 2 and 6) enable the skill item, though every day names Item_Ballon.
        lists.Add<List_SignUp>(l => l.everyDaySignUp = Enumerable.Range(0, 7).Select(i => new SignUpDay
        {
            Currency_SignUp = new GameCurrency { game_Currency = (GameCurrency.gameCurrency)(1 + i % 3) },
            Enable_Get_SkillItem = i == 2 || i == 6,
            Pick_SkillItem = new[] { Skill(SkillEnumName.skillEnumName.Item_Ballon) },
        }).ToArray());
        lists.Add<List_ExchangeRate>(l =>
        {
            l.UseLifeSystem = true;
            l.SecondsPerLife = 300;
            l.SecondsPerPlay_Cannon = 3600;
            l.SecondsPerPlay_Paukour = 3600;
            l.MaxLife = 30;
            l.DiamondsForRevive = 3;
            l.DiamondCostOnInfinitLvl = 10;
            l.LifeCostOnNormalLvl = 5;
            l.LifeCostOnInfinitLvl = 10;
            // Two life tiers: 10 diamonds for 10 lives and 25 diamonds for 30 lives.
            l.lifeTier = new[] { new Tier_DiamondLife { diamondCost = 10, lifeGet = 10 }, new Tier_DiamondLife { diamondCost = 25, lifeGet = 30 } };
            l.MaxDiamondCostForcePlayInfinitLvl = 80;
            l.Money_Diamond_Tier = new[] { new MoneyDiamondRate(), new MoneyDiamondRate(), new MoneyDiamondRate() };
        });
        // Fifty entries, the same count as the grid items AchievementPanel builds; i % 3 picks the
        // currency (0, 1 or 2) and, read as (i % 3) * 5, the reward 5, 10 or 15, so achievement 4
        // pays 10 of currency 1.
        lists.Add<List_Achievement>(l => l.achievement = Enumerable.Range(0, 50).Select(i => new AchievementInfo
        {
            Title_CHN = "成就" + i, Title_ENG = "Achievement " + i, Title_Thai = "ความสำเร็จ " + i, Title_Vitnam = "Thành tích " + i,
            Description_CHN = "成就说明" + i, Description_ENG = "How to earn achievement " + i, Description_Thai = "คำอธิบาย " + i, Description_Vitanm = "Mô tả " + i,
            RewardCurrency = new GameCurrency { game_Currency = (GameCurrency.gameCurrency)(i % 3) }, RewardNumber = 5 + i % 3 * 5,
        }).ToArray());
    }

    /// <summary>
    /// Filled by RegisterPrefabs and read by GameLists, the hero factories and GameManagerPrefab;
    /// each is null until RegisterPrefabs runs.
    /// </summary>
    static GameObject[] heroPrefabs, skillPrefabs, itemPrefabs;

    /// <summary>Makes the prefabs of the skills, the items and the heroes; the heroes are registered
    /// under their Name_System for Resources.Load.</summary>
    public static void RegisterPrefabs()
    {
        // One skill prefab per hero, with the hero index cast to the skill enum; it is built
        // before heroPrefabs because each hero's factory reads skillPrefabs[i].
        skillPrefabs = HeroNames.Select((name, i) => Engine.Prefab(null, () => SkillPrefab((SkillEnumName.skillEnumName)i))).ToArray();
        itemPrefabs = Enumerable.Range(0, ItemCount).Select(i => Engine.Prefab(null, () =>
        {
            // Eight items over four kinds, so the kinds repeat: Item_0 and Item_4 both use
            // Item_Doll, and Item_3 and Item_7 both use Item_Ballon.
            var item = SkillPrefab(ItemKinds[i % ItemKinds.Length]);
            item.name = "Item_" + i;
            // The attribute is named Item_i, so its Name_ENG reads Item 3 for i 3; the price
            // factor is i + 1 and the cool-down is 5 for every item.
            item.Add<ItemSkillBase>(b => { b.ItemSkill_BasicAttribute = Attribute(i, "Item_" + i); b.ItemSkill_Cost = Prices(i + 1); b.CoolDown = 5f; });
            return item;
        })).ToArray();
        // Only the heroes get a name in Engine.Prefab, their HeroNames entry, which is the name
        // LevelScene's Hero passes to Resources.Load.
        heroPrefabs = HeroNames.Select((name, i) => Engine.Prefab(name, () =>
        {
            var hero = Obj(name);
            hero.Add<CharacterStatus>();
            hero.Add<CharacterSystem>(c => { c.HeroIndex = i; c.ChrBaseAttri = Attribute(i, name); c.ChrUpgradableAttri = Upgrades(); });
            hero.Add<CharacterSkillManager>(c => c.skills = skillPrefabs[i]);
            return hero;
        })).ToArray();
    }

    static UpgradableAttribute Upgrades()
    {
        // Each call builds new arrays, so no two heroes or list entries share step tables: move
        // speed 3 to 4.5 in steps of 0.5, cool-down 20 down to 14, skill power 1 to 4, all
        // starting at level 1.
        return new UpgradableAttribute { initialLevel = 1, MoveSpeed_ = Steps(3f, 0.5f), CoolDown_ = Steps(20f, -2f), SkillPower_ = Steps(1f, 1f) };
    }

    /// <summary>The GameManager, with the heroes and items set in its Inspector as GameManager's start sets them again.</summary>
    static GameObject GameManagerPrefab()
    {
        return Engine.Prefab("GameManager", () =>
        {
            var go = Obj("GameManager");
            // Fake_ItemSkill_Index and Fake_ItemSkill_Number are parallel, three entries each:
            // items 0, 1 and 2, two of each; Characters and ItemSkills take whatever the static
            // arrays hold when this factory runs.
            go.Add<GameManager>(g => { g.Fake_ItemSkill_Index = new[] { 0, 1, 2 }; g.Fake_ItemSkill_Number = new[] { 2, 2, 2 }; g.Characters = heroPrefabs; g.ItemSkills = itemPrefabs; });
            return go;
        });
    }
}
