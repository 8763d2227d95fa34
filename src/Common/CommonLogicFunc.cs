
/*
 * Static game-rule arithmetic for a boxing game, covering glove upgrade experience and prices,
 * limit breaks, combine and sell prices, stat levels and values, instant-finish prices, gold
 * theft, leader score and matchmaking stat ranges. The class keeps no state of its own. Most
 * methods read constants through BaseTable<ConstantsType, double> or rows from singleton tables
 * such as GameItemTable, CoachTable, StealTable and GameCustomTable, so each result follows
 * whatever those tables hold at call time. Overloads and helpers build on each other: the list and
 * array price overloads sum the single-material price, and both gold-theft methods share
 * AdditionalStealRate. Stat totals feed from glove option values.
 */
using Evdebex.Coach;
using Evdebex.Xml;
using Evdebex.GameItem;
using Evdebex.Constants;
using Evdebex.Skill;
using Evdebex.Stat;
using Evdebex.MatchRound;
using System;
using System.Collections.Generic;
using Evdebex.Steal;
using Evdebex.GameCustomData;
using Evdebex.ExtraIncome;
using Evdebex.BlackGoldIncome;

using Evdebex.CostumeSet;
using Gamemonkey;


namespace Evdebex.Common
{
	public static class CommonLogicFunc
	{

		/// <summary>
		/// Works out the experience a target glove gains from eating one material glove. The base
		/// is the upgrade table's experience for the pair, scaled by the target's custom upgrade
		/// rate. Up to three percentage multipliers are then applied in sequence, and the result is
		/// rounded up. Example: base 100, a 20% option bonus gives 120, a 10% same-type bonus gives
		/// 132, and equal unique-upgrade IDs at 0% leave it at 132.
		/// </summary>
		public static decimal GetGloveLevelUpExp(GearItem targetGlove, GearItem materialGlove)
		{
			
			GearItemData targetGloveData = GameItemTable.Instance.GetGear(targetGlove.id);
			// The table product is cast to decimal so the later percent multipliers and the final
			// RoundUp work in decimal.
			decimal gloveLevelUpExp = (decimal)(GearUpgradeTable.Instance.GetUpgradeExp(targetGlove, materialGlove) * GameCustomTable.Instance.GetGloveUpgradeExpRate(targetGloveData));

			// Only the first bonus option whose required type matches is applied; the break stops
			// the search. Bonus options whose required type doesn't match are skipped and the
			// search goes on.
			for (int j = 0; j < materialGlove.Options.Count; j++)
			{
				GearOption opt = materialGlove.Options[j];
				if (opt != null && GearOptionType.GLOVE_LEVELUP_EXP_BONUS == opt.Type)
				{
					// ParseParam fills paramInt from the option's raw parameter, so it has to run
					// before paramInt is read.
					opt.ParseParam();
					if (opt.paramInt != null)
					{
						// paramInt holds the main-option type the bonus demands.
						// MainOptionType.ANY accepts any target glove.
						MainOptionType reqBonusType = (MainOptionType)opt.paramInt;
						if (MainOptionType.ANY == reqBonusType || targetGloveData.mainOptionType == reqBonusType)
						{
							// The option value is looked up with the material glove's level as the
							// level index and read as a percent. For example, a value of 25
							// multiplies the experience by 1.25.
							gloveLevelUpExp *= 1 + opt.GetValueFromLevelIndex(materialGlove.level) * (decimal)0.01;
							break;
						}
					}
				}
			}

			//메인옵션 타입 같으면 경험치 보정
			MainOptionType targetType = GameItemTable.Instance.GetGear(targetGlove.id).mainOptionType;
			MainOptionType materialType = GameItemTable.Instance.GetGear(materialGlove.id).mainOptionType;
			if (targetType == materialType)
			{
				// The constant is truncated to int before use, so a fractional percentage such as
				// 7.5 counts as 7.
				gloveLevelUpExp *= 1 + (int)BaseTable<ConstantsType, double>.Items[ConstantsType.SameTypeExpBonus] * (decimal)0.01;
			}

			//고유강화 ID가 같으면 경험치 보정

			int targetUpgradeID = GameItemTable.Instance.GetGear(targetGlove.id).UniqueUpgradeID;
			int matUpgradeID = GameItemTable.Instance.GetGear(materialGlove.id).UniqueUpgradeID;
			if (targetUpgradeID==matUpgradeID)
			{
				// Uses the same truncation as the same-type bonus. This bonus stacks
				// multiplicatively on top of the earlier ones.
				gloveLevelUpExp *= 1 + (int)BaseTable<ConstantsType, double>.Items[ConstantsType.UniqueUpgradeIDExpBonus] * (decimal)0.01;
			}


			return MathExt.RoundUp(gloveLevelUpExp);
		}

		/// <summary>
		/// Prices one material glove. The first GLOVE_LEVELUP_PRICE_BONUS option on the material
		/// reduces the table price by its percent, and no other price options are considered.
		/// Unlike the experience bonus, no required type is checked. Example: price 1000 with a 15%
		/// option gives 850.
		/// </summary>
		public static decimal GetGloveLevelUpPrice(GearItem targetGlove, GearItem materialGlove)
		{
			decimal gloveLevelUpPrice = GearUpgradeTable.Instance.GetUpgradePrice(targetGlove, materialGlove);

			for (int j = 0; j < materialGlove.Options.Count; j++)
			{
				GearOption opt = materialGlove.Options[j];
				if (opt != null && GearOptionType.GLOVE_LEVELUP_PRICE_BONUS == opt.Type)
					return gloveLevelUpPrice - gloveLevelUpPrice * opt.GetValueFromLevelIndex(materialGlove.level) * (decimal)0.01;				
			}
			// Reached when the material has no price-bonus option, or has no options at all. The
			// table price is then returned unchanged.
			return gloveLevelUpPrice;
		}

		/// <summary>
		/// Each material is priced on its own against the same target and the prices are added. An
		/// empty argument list gives 0.
		/// </summary>
		public static decimal GetGloveLevelUpPrice(GearItem targetGlove, params GearItem[] materials)
		{
			decimal gloveLevelUpPrice = 0;
			for (int i = 0; i < materials.Length; ++i)
			{
				gloveLevelUpPrice += GetGloveLevelUpPrice(targetGlove, materials[i]);
			}
			return gloveLevelUpPrice;
		}

		/// <summary>
		/// Same summation as the params overload, but over a List. An empty list gives 0.
		/// </summary>
		public static decimal GetGloveLevelUpPrice(GearItem targetGlove, List<GearItem> materials)
		{
			decimal gloveLevelUpPrice = 0;
			for (int i = 0; i < materials.Count; ++i)
			{
				gloveLevelUpPrice += GetGloveLevelUpPrice(targetGlove, materials[i]);
			}
			return gloveLevelUpPrice;
		}

		/// <summary>
		/// 글러브 한계돌파가 가능한 최대 횟수 - 고정 2회
		/// </summary>
		public static int LimitBreakCount
		{
			// This cap limits the count used in GetGloveMaxLevel and GetGloveCurMaxLevel.
			get { return 2; }
		}

		/// <summary>
		/// 현재 글러브에서 한계 돌파 횟수.
		/// </summary>
		/// <param name="glove"></param>
		/// <returns></returns>
		public static int GetCurrentLimitBreakCount(GearItem glove)
		{
			if (glove == null) return 0;
			// Every option beyond the first two counts as one limit break. A glove with three
			// options gives 1, and a glove with fewer than two gives a negative count.
			return glove.Options.Count - 2;
		}

		/// <summary>
		/// 글러브 최대 강화 가능 레벨
		/// </summary>
		/// <returns></returns>
		public static int GetGloveMaxLevel()
		{
			// Three level bands of GloveLimitBreakTerm each. Example: a term of 10 gives a maximum
			// of 30.
			return (LimitBreakCount + 1) * (int)BaseTable<ConstantsType, double>.Items[ConstantsType.GloveLimitBreakTerm];
		}

        public static bool isCanGloveLimitBreak(GearItem glove)
        {
            if (glove == null)
                return false;
            // The level is divided by a double, so the two sides are equal only when the level is
            // an exact multiple of the term. Example: with a term of 10, level 20 gives 3 and
            // matches a glove with 3 options, while level 25 gives 3.5 and never matches.
            if (glove.Options.Count == (glove.level / BaseTable<ConstantsType, double>.Items[ConstantsType.GloveLimitBreakTerm] + 1))
                return true;
            else return false;                
        }

		/// <summary>
		/// 글러브 강화 레벨별로 구분된 최대 강화 레벨 체크할때 사용
		/// </summary>
		/// <param name="glove"></param>
		/// <returns></returns>
		public static int GetGloveCurMaxLevel(GearItem glove)
		{
			// The count is capped at LimitBreakCount, so extra options cannot raise the ceiling
			// past GetGloveMaxLevel.
			int cnt = GetCurrentLimitBreakCount(glove);
            // Example: with a term of 10, a glove with 3 options has a count of 1, so its current
            // cap is (1+1)*10 = 20.
            return (((cnt > LimitBreakCount) ? LimitBreakCount : cnt) + 1) * (int)BaseTable<ConstantsType, double>.Items[ConstantsType.GloveLimitBreakTerm];
		}

        /// <summary>
        /// 기어 최대 강화 레벨
        /// </summary>
        public static int GetGearCurMaxUpgradeLevel(GearItem gear)
        {
            // A rarity-1 gear gets exactly GearDefaultMaxLV, and each rarity step above that adds
            // GearUpgradeAddMaxLV. Example: default 10, add 5, rarity 3 gives 20.
            return (int)BaseTable<ConstantsType, double>.Items[ConstantsType.GearDefaultMaxLV] + (gear.Rarity - 1) * (int)BaseTable<ConstantsType, double>.Items[ConstantsType.GearUpgradeAddMaxLV];
        }
		
		/// <summary>
		///  뽑기 가격 계산 수량(1회차부터 지정된 횟수까지) - 'R' 단위
		/// </summary>
		/// <param name="rotationprice"></param>
		/// <param name="Currentcount"></param>
		/// <param name="buyCount"></param>
		/// <returns></returns>
		public static int GetRotationPrice(int rotationprice,int Currentcount, int buyCount)
		{
			// Sums one price per purchase, starting at index Currentcount. Each step adds
			// rotationprice times the integer-truncated price-up constant, times the index.
			// Example: price 100, constant 1, Currentcount 0, buyCount 3 gives 100+200+300 = 600.
			// A buyCount of 0 gives 0.
			int price = 0;
			// 가격 => 기본 가격 + 올린가격 * (1~n);
			for(int i = Currentcount; i < (buyCount + Currentcount); i++)
			{
				price += rotationprice + i * (rotationprice * (int)BaseTable<ConstantsType, double>.Items[ConstantsType.RotationProductPriceUpHandler]);
			}
			return price;
		}
		
		/// <summary>
		/// 글러브 조합 시, 등급이 1단계 증가할 확률 구하기 (0~1000)
		/// </summary>
		/// <param name="materialGlove"></param>
		/// <returns></returns>
		public static int GetGloveCombineRarityUpRate(GearItem materialGlove)
		{
			// Grows geometrically with the material level and is rounded down to int. Example:
			// base 100, factor 1.5, level 3 gives 100*1.5^2 = 225.
			double baseRate = BaseTable<ConstantsType, double>.Instance.Get(ConstantsType.DefaultCombineRate);
			double increaseRateMagnify = BaseTable<ConstantsType, double>.Instance.Get(ConstantsType.MaterialLevelIncreaseRateMagnify);
			
			// 기본 확률 * 레벨업 확률 배율 ^ (재료 글러브 레벨 - 1)
			return (int)MathExt.RoundDown((baseRate * Math.Pow(increaseRateMagnify, materialGlove.level - 1)));
		}

		/// <summary>
		/// 글러브 조합 시, 필요한 골드 가격(D)
		/// </summary>
		/// <param name="targetGloveData"></param>
		/// <param name="materialGloveData"></param>
		/// <returns></returns>
		public static int GetGloveCombinePrice(GearItemData targetGloveData, GearItemData materialGloveData)
		{
			// Only the material's rarity affects the price. Example: default 1000, handler 0.5,
			// material rarity 3 gives 1000*(1+2*0.5) = 2000. The double result is truncated toward
			// zero.
			double combinePrice = BaseTable<ConstantsType, double>.Instance.Get(ConstantsType.DefaultCombinePrice);
			double rarityUpHandler = BaseTable<ConstantsType, double>.Instance.Get(ConstantsType.RarityCombinePriceUpHandler);
			return (int)(combinePrice * (1+((materialGloveData.rarity-1) * rarityUpHandler)));
		}

		/// <summary>
		/// Same shape as the combine price, using the grade-up constants and the target's rarity. A
		/// rarity-1 target pays exactly DefaultGradeUpPrice.
		/// </summary>
		public static int GetGearGradeUpPrice(GearItemData targetGloveData)
		{
			double upgradePrice = BaseTable<ConstantsType, double>.Instance.Get(ConstantsType.DefaultGradeUpPrice);
			double rarityUpHandler = BaseTable<ConstantsType, double>.Instance.Get(ConstantsType.RarityGradeUpPriceUpHandler);
			return (int)(upgradePrice * (1+((targetGloveData.rarity-1)*rarityUpHandler)));

		}

		/// <summary>
		/// 글러브 판매 시 획득 골드 계산
		/// </summary>
		/// <param name="targetGlove"></param>
		/// <param name="targetGloveData"></param>
		/// <returns></returns>
		public static int GetGloveSellCost(GearItem targetGlove, GearItemData targetGloveData)
		{
			// 레어리티에 따른 판매 골드
			double cost = 0;
			// The per-rarity constant is found by building the ConstantsType member name from the
			// rarity number.
			string rarityKey = string.Format("GloveRaritySellCost_{0}", targetGloveData.rarity);
			try
			{
				// If no member has that name, Enum.Parse throws. The catch then leaves cost at 0,
				// so the sale yields 0.
				cost = BaseTable<ConstantsType, double>.Instance.Get((ConstantsType)Enum.Parse(typeof(ConstantsType), rarityKey));
			}
			catch (Exception)
			{
			}

			// The cast applies to cost alone, before the multiplication. Example: cost 50.7 at
			// level 4 gives 50*4 = 200.
			return (int)cost*targetGlove.level;
		}

		/// <summary>
		/// 글러브 파기할때 필요한 골드 계산
		/// </summary>
		/// <param name="targetGloveData"></param>
		/// <returns></returns>
		[Obsolete]
		public static int GetGloveReleaseCost(GearItemData targetGloveData)
		{
			double cost = 0;
			// Looked up by building a member name from the rarity. A name with no matching member
			// leaves cost at 0.
			string rarityKey = string.Format("GloveReleaseCost_Rarity_{0}", targetGloveData.rarity);
			try
			{
				cost = BaseTable<ConstantsType, double>.Instance.Get((ConstantsType)Enum.Parse(typeof(ConstantsType), rarityKey));
			}
			catch (Exception)
			{
			}
			return (int)cost;
		}

		/// <summary>
		/// 글러브 옵션 변경 비용 
		/// </summary>
		/// <param name="targetGloveData"></param>
		/// <param name="isRetry"></param>
		/// <returns></returns>
		public static int GetGloveOptionChangeCost(GearItemData targetGloveData ,bool isRetry ,GloveFixedOption fixedOption)
		{
			double cost = 0;
			// Retries and first attempts read separate per-rarity constants, chosen by the name
			// prefix.
			string rarityKey = isRetry ? string.Format("RetryGloveOptionChange_Rarity_{0}", targetGloveData.rarity) :
								string.Format("GloveOptionChange_Rarity_{0}", targetGloveData.rarity) ;
			try
			{
				int lockCount = 0;
				// Counts every defined GloveFixedOption flag set in fixedOption, excluding NONE.
				// Each locked option multiplies the price.
				foreach(GloveFixedOption gloveKey in Enum.GetValues(typeof(GloveFixedOption)))
				{
					if (gloveKey != GloveFixedOption.NONE && ( (fixedOption & gloveKey) == gloveKey ))
						lockCount ++;
				}

				cost = BaseTable<ConstantsType, double>.Instance.Get((ConstantsType)Enum.Parse(typeof(ConstantsType), rarityKey));
				// Example: two locked options give 2*3+1 = 7 times the base cost. No locks leave
				// the base cost.
				cost *= ( (lockCount * 3) + 1 );
			}
			catch (Exception)
			{
			}

			// A failed name lookup anywhere in the try block leaves cost at 0, so the change reads
			// as free.
			return (int)cost;
		}

		// R->D
		public static int GetCurrencyExchangeDiaCost(int itemPrice)
		{
			// Clamped at 0 before rounding up, so a negative price yields 0. Example: 250 with a
			// handler of 0.01 gives 2.5, which rounds up to 3.
			return (int)MathExt.RoundUp( Math.Max( itemPrice * BaseTable<ConstantsType, double>.Instance.Get(ConstantsType.CurrencyExchangeDiaHandler), 0));
		}


		public static int GetStatWorkPrice(StatItem stat)
		{
			// The cost row is keyed by stat type and current stat level.
			TrainingCostItem item = BaseTable<int, CoachItemData,CoachContainer,CoachTable>.Instance.GetTrainingCost(stat.STAT_ID, stat.STAT_LEVEL);
			if( item == null)
			{
				// When no cost row exists, for example past the last defined level, int.MaxValue
				// is returned rather than 0.
				return int.MaxValue;
			}
			return (int)item.Price;
		}

		/// <summary>
		/// True only when the current cost row names a non-zero limit-break level above the user's
		/// level. A null stat or a missing row gives false.
		/// </summary>
		public static bool IsStatLimitBreak(StatItem stat, int userLevel)
		{
			if (stat == null) return false;
			int limitBreakLevel = GetStatLimitBreakLevel(stat);
			if (limitBreakLevel == 0)
			{
				return false;
			}
			return limitBreakLevel > userLevel;
		}

		/// <summary>
		/// Returns 0 both when the row is missing and when it sets no limit-break level; callers
		/// cannot tell the two apart.
		/// </summary>
		public static int GetStatLimitBreakLevel(StatType statType, int statLevel)
		{
			TrainingCostItem item = BaseTable<int, CoachItemData, CoachContainer, CoachTable>.Instance.GetTrainingCost(statType, statLevel);
			if (item == null) return 0;
			return item.LimitBreakLevel;
		}

		public static int GetStatLimitBreakLevel(StatItem stat)
		{
			if (stat == null) return 0;
			TrainingCostItem item = BaseTable<int, CoachItemData, CoachContainer, CoachTable>.Instance.GetTrainingCost(stat.STAT_ID, stat.STAT_LEVEL);
			if (item == null) return 0;
			return item.LimitBreakLevel;
		}

		/// <summary>
		/// The training seconds are divided by the coach's custom time rate and rounded down. A
		/// rate of 2 halves the time. A missing row returns int.MaxValue widened to long.
		/// </summary>
		public static long GetStatWorkTime(int coach_id, StatItem stat)
		{
			TrainingCostItem item = BaseTable<int, CoachItemData,CoachContainer,CoachTable>.Instance.GetTrainingCost(stat.STAT_ID, stat.STAT_LEVEL);
			if (item == null) return int.MaxValue;

			double timeRate = 1d / BaseTable<int, GameCustomData.GameCustomData,GameCustomContainer,GameCustomTable>.Instance.GetTrainigTimeRate(coach_id);
			return (long)MathExt.RoundDown(item.TrainingSecs * timeRate);
		}

		public static int GetAcquireTP(Coach.CoachStatus status)
		{
			// A roll from 1 to 100. The upper bound of Next is exclusive.
			System.Random rand = new System.Random();
			int rate = rand.Next(1, 101);
			Coach.Coach coach = BaseTable<int, CoachItemData,CoachContainer,CoachTable>.Instance.GetCoach(status.Coach_ID);

			// When the roll is at or below TP_Effi_HD, the result is TrainingMinTP times
			// TrainingMaxTP; otherwise it is TrainingMinTP alone. Example: min 5, max 3,
			// TP_Effi_HD 20 gives 15 with 20% odds and 5 otherwise.
			return coach.TrainingMinTP * ((rate <= coach.TP_Effi_HD) ? coach.TrainingMaxTP : 1);
		}
			

		public static int GetMaxStatLevel(StatType type)
		{
			// Each stat type has its own cap constant, truncated to int. Group and ALL types fall
			// through to -1.
			switch (type)
			{
				case StatType.COMBINATION_HOOK:
					return (int)BaseTable<ConstantsType,double>.Instance.Get(ConstantsType.MaxCombinationHook);

				case StatType.COMBINATION_JAB:
					return (int)BaseTable<ConstantsType, double>.Instance.Get(ConstantsType.MaxCombinationJab);

				case StatType.COMBINATION_UPPERCUT:
					return (int)BaseTable<ConstantsType, double>.Instance.Get(ConstantsType.MaxCombinationUppercut);

				case StatType.CRITICAL_HOOK:
					return (int)BaseTable<ConstantsType, double>.Instance.Get(ConstantsType.MaxCriticalHook);

				case StatType.CRITICAL_JAB:
					return (int)BaseTable<ConstantsType, double>.Instance.Get(ConstantsType.MaxCriticalJab);

				case StatType.CRITICAL_UPPERCUT:
					return (int)BaseTable<ConstantsType, double>.Instance.Get(ConstantsType.MaxCriticalUppercut);

				case StatType.HEALTH:
					return (int)BaseTable<ConstantsType,double>.Instance.Get(ConstantsType.MaxHealth);

				case StatType.POWER_HOOK:
					return (int)BaseTable<ConstantsType,double>.Instance.Get(ConstantsType.MaxPowerHook);

				case StatType.POWER_JAB:
					return (int)BaseTable<ConstantsType, double>.Instance.Get(ConstantsType.MaxPowerJab);

				case StatType.POWER_UPPERCUT:
					return (int)BaseTable<ConstantsType,double>.Instance.Get(ConstantsType.MaxPowerUppercut);

				case StatType.RECOVERY:
					return (int)BaseTable<ConstantsType,double>.Instance.Get(ConstantsType.MaxRecovery);

				case StatType.RESIST_HOOK:
					return (int)BaseTable<ConstantsType, double>.Instance.Get(ConstantsType.MaxResistHook);

				case StatType.RESIST_JAB:
					return (int)BaseTable<ConstantsType,double>.Instance.Get(ConstantsType.MaxResistJab);

				case StatType.RESIST_UPPERCUT:
					return (int)BaseTable<ConstantsType, double>.Instance.Get(ConstantsType.MaxResistUppercut);

				case StatType.SPEED_HOOK:
					return (int)BaseTable<ConstantsType,double>.Instance.Get(ConstantsType.MaxSpeedHook);

				case StatType.SPEED_JAB:
					return (int)BaseTable<ConstantsType,double>.Instance.Get(ConstantsType.MaxSpeedJab);

				case StatType.SPEED_UPPERCUT:
					return (int)BaseTable<ConstantsType,double>.Instance.Get(ConstantsType.MaxSpeedUppercut);
			}
			return -1;
		}

		public static int GetMaxGloveStatLevel(StatType type)
		{
			// Same mapping as GetMaxStatLevel, but reads the glove-specific cap constants.
			// Unlisted types give -1.
			switch (type)
			{
				case StatType.COMBINATION_HOOK:
					return (int)BaseTable<ConstantsType, double>.Instance.Get(ConstantsType.GloveStatLevelMax_CombinationHook);

				case StatType.COMBINATION_JAB:
					return (int)BaseTable<ConstantsType, double>.Instance.Get(ConstantsType.GloveStatLevelMax_CombinationJab);

				case StatType.COMBINATION_UPPERCUT:
					return (int)BaseTable<ConstantsType, double>.Instance.Get(ConstantsType.GloveStatLevelMax_CombinationUppercut);

				case StatType.CRITICAL_HOOK:
					return (int)BaseTable<ConstantsType, double>.Instance.Get(ConstantsType.GloveStatLevelMax_CriticalHook);

				case StatType.CRITICAL_JAB:
					return (int)BaseTable<ConstantsType, double>.Instance.Get(ConstantsType.GloveStatLevelMax_CriticalJab);

				case StatType.CRITICAL_UPPERCUT:
					return (int)BaseTable<ConstantsType, double>.Instance.Get(ConstantsType.GloveStatLevelMax_CriticalUppercut);

				case StatType.HEALTH:
					return (int)BaseTable<ConstantsType, double>.Instance.Get(ConstantsType.GloveStatLevelMax_Health);

				case StatType.POWER_HOOK:
					return (int)BaseTable<ConstantsType, double>.Instance.Get(ConstantsType.GloveStatLevelMax_PowerHook);

				case StatType.POWER_JAB:
					return (int)BaseTable<ConstantsType, double>.Instance.Get(ConstantsType.GloveStatLevelMax_PowerJab);

				case StatType.POWER_UPPERCUT:
					return (int)BaseTable<ConstantsType, double>.Instance.Get(ConstantsType.GloveStatLevelMax_PowerUppercut);

				case StatType.RECOVERY:
					return (int)BaseTable<ConstantsType, double>.Instance.Get(ConstantsType.GloveStatLevelMax_Recovery);

				case StatType.RESIST_HOOK:
					return (int)BaseTable<ConstantsType, double>.Instance.Get(ConstantsType.GloveStatLevelMax_ResistHook);

				case StatType.RESIST_JAB:
					return (int)BaseTable<ConstantsType, double>.Instance.Get(ConstantsType.GloveStatLevelMax_ResistJab);

				case StatType.RESIST_UPPERCUT:
					return (int)BaseTable<ConstantsType, double>.Instance.Get(ConstantsType.GloveStatLevelMax_ResistUppercut);

				case StatType.SPEED_HOOK:
					return (int)BaseTable<ConstantsType, double>.Instance.Get(ConstantsType.GloveStatLevelMax_SpeedHook);

				case StatType.SPEED_JAB:
					return (int)BaseTable<ConstantsType, double>.Instance.Get(ConstantsType.GloveStatLevelMax_SpeedJab);

				case StatType.SPEED_UPPERCUT:
					return (int)BaseTable<ConstantsType, double>.Instance.Get(ConstantsType.GloveStatLevelMax_SpeedUppercut);
			}
			return -1;
		}

		public static int GetStatNextLevelExp(StatItem stat)
		{
			// The required TP depends only on the stat type, not on STAT_LEVEL. Unlisted types
			// give 0.
			switch (stat.STAT_ID)
			{
				case StatType.COMBINATION_HOOK:
					return (int)BaseTable<ConstantsType,double>.Instance.Get(ConstantsType.requireTP_CombinationHook);

				case StatType.COMBINATION_JAB:
					return (int)BaseTable<ConstantsType, double>.Instance.Get(ConstantsType.requireTP_CombinationJab);

				case StatType.COMBINATION_UPPERCUT:
					return (int)BaseTable<ConstantsType, double>.Instance.Get(ConstantsType.requireTP_CombinationUppercut);

				case StatType.CRITICAL_HOOK:
					return (int)BaseTable<ConstantsType, double>.Instance.Get(ConstantsType.requireTP_CriticalHook);

				case StatType.CRITICAL_JAB:
					return (int)BaseTable<ConstantsType, double>.Instance.Get(ConstantsType.requireTP_CriticalJab);

				case StatType.CRITICAL_UPPERCUT:
					return (int)BaseTable<ConstantsType, double>.Instance.Get(ConstantsType.requireTP_CriticalUppercut);

				case StatType.HEALTH:
					return (int)BaseTable<ConstantsType, double>.Instance.Get(ConstantsType.requireTP_Health);

				case StatType.POWER_HOOK:
					return (int)BaseTable<ConstantsType,double>.Instance.Get(ConstantsType.requireTP_PowerHook);

				case StatType.POWER_JAB:
					return (int)BaseTable<ConstantsType, double>.Instance.Get(ConstantsType.requireTP_PowerJab);

				case StatType.POWER_UPPERCUT:
					return (int)BaseTable<ConstantsType,double>.Instance.Get(ConstantsType.requireTP_PowerUppercut);
					
				case StatType.RECOVERY:
					return (int)BaseTable<ConstantsType,double>.Instance.Get(ConstantsType.requireTP_Recovery);

				case StatType.RESIST_HOOK:
					return (int)BaseTable<ConstantsType, double>.Instance.Get(ConstantsType.requireTP_ResistHook);

				case StatType.RESIST_JAB:
					return (int)BaseTable<ConstantsType, double>.Instance.Get(ConstantsType.requireTP_ResistJab);

				case StatType.RESIST_UPPERCUT:
					return (int)BaseTable<ConstantsType, double>.Instance.Get(ConstantsType.requireTP_ResistUppercut);

				case StatType.SPEED_HOOK:
					return (int)BaseTable<ConstantsType, double>.Instance.Get(ConstantsType.requireTP_SpeedHook);

				case StatType.SPEED_JAB:
					return (int)BaseTable<ConstantsType,double>.Instance.Get(ConstantsType.requireTP_SpeedJab);

				case StatType.SPEED_UPPERCUT:
					return (int)BaseTable<ConstantsType,double>.Instance.Get(ConstantsType.requireTP_SpeedUppercut);
			}
			return 0;
		}

		public static int GetStatTypeFromSkillVariation(SkillAbilityType skillAbType)
		{
			// Maps each stat-variation skill ability to its stat type as an int. Any other ability
			// gives -1, which matches no listed StatType case.
			switch (skillAbType)
			{
				case SkillAbilityType.POWER_JAB_STAT_VARIATION:
					return (int)StatType.POWER_JAB;
				case SkillAbilityType.POWER_HOOK_STAT_VARIATION:
					return (int)StatType.POWER_HOOK;
				case SkillAbilityType.POWER_UPPERCUT_STAT_VARIATION:
					return (int)StatType.POWER_UPPERCUT;
				case SkillAbilityType.RESIST_JAB_STAT_VARIATION:
					return (int)StatType.RESIST_JAB;
				case SkillAbilityType.RESIST_HOOK_STAT_VARIATION:
					return (int)StatType.RESIST_HOOK;
				case SkillAbilityType.RESIST_UPPERCUT_STAT_VARIATION:
					return (int)StatType.RESIST_UPPERCUT;
				case SkillAbilityType.COMBINATION_JAB_STAT_VARIATION:
					return (int)StatType.COMBINATION_JAB;
				case SkillAbilityType.COMBINATION_HOOK_STAT_VARIATION:
					return (int)StatType.COMBINATION_HOOK;
				case SkillAbilityType.COMBINATION_UPPERCUT_STAT_VARIATION:
					return (int)StatType.COMBINATION_UPPERCUT;
				case SkillAbilityType.CRITICAL_JAB_STAT_VARIATION:
					return (int)StatType.CRITICAL_JAB;
				case SkillAbilityType.CRITICAL_HOOK_STAT_VARIATION:
					return (int)StatType.CRITICAL_HOOK;
				case SkillAbilityType.CRITICAL_UPPERCUT_STAT_VARIATION:
					return (int)StatType.CRITICAL_UPPERCUT;
				case SkillAbilityType.SPEED_JAB_STAT_VARIATION:
					return (int)StatType.SPEED_JAB;
				case SkillAbilityType.SPEED_HOOK_STAT_VARIATION:
					return (int)StatType.SPEED_HOOK;
				case SkillAbilityType.SPEED_UPPERCUT_STAT_VARIATION:
					return (int)StatType.SPEED_UPPERCUT;
				case SkillAbilityType.HEALTH_STAT_VARIATION:
					return (int)StatType.HEALTH;
				case SkillAbilityType.RECOVERY_STAT_VARIATION:
					return (int)StatType.RECOVERY;
			}
			return -1;
		}

		public static long GetImmediatlyPriceWithGoldPrice(double goldPrice, double remainSeconds)
		{
			// Adds the time price to a gold part of goldPrice/2000 rounded up, with a minimum of
			// 1. Example: 1200 seconds and gold 4500 give 2 + ceil(2.25) = 5.
			return (long)(GetImmediatlyPrice(remainSeconds) + MathExt.RoundUp((goldPrice <= 2000) ? 1 : goldPrice / 2000));
		}

		public static int GetImmediatlyPrice(double remainSecond)
		{
			// Zero or negative remaining time costs nothing.
			if (remainSecond <= 0)
			{
				return 0;
			}
			// One unit per started 600 seconds. Example: 601 seconds gives 2.
			return (int)MathExt.RoundUp(remainSecond / 600);
		}

		public static long GetStatLevelToValue(StatType type, int level , int handler =0)
		{
			switch (type)
			{				
				case StatType.POWER_JAB:
					// Power and health use base value times (level*HD + 1 - handler), rounded
					// down. Example: base 10, HD 0.1, level 5 gives 15 with handler 0, and 5 with
					// handler 1, which drops the level-0 base.
					double powerJabIndex = ((level) * BaseTable<ConstantsType, double>.Instance.Get(ConstantsType.ExpressCalculationHD_Power)) + 1;
					return (long)MathExt.RoundDown(BaseTable<ConstantsType, double>.Instance.Get(ConstantsType.DefaultLv_Value_PowerJab) * (powerJabIndex - handler));
				case StatType.POWER_HOOK:
					double powerHookIndex = ((level) * BaseTable<ConstantsType, double>.Instance.Get(ConstantsType.ExpressCalculationHD_Power)) + 1;
					return (long)MathExt.RoundDown(BaseTable<ConstantsType, double>.Instance.Get(ConstantsType.DefaultLv_Value_PowerHook) * (powerHookIndex - handler));
				case StatType.POWER_UPPERCUT:
					double powerUppercutIndex = ((level) * BaseTable<ConstantsType, double>.Instance.Get(ConstantsType.ExpressCalculationHD_Power)) + 1;
					return (long)MathExt.RoundDown(BaseTable<ConstantsType, double>.Instance.Get(ConstantsType.DefaultLv_Value_PowerUppercut) * (powerUppercutIndex - handler));

				
				case StatType.HEALTH:
					double healthIndex = ((level)  * BaseTable<ConstantsType, double>.Instance.Get(ConstantsType.ExpressCalculationHD_Health))+ 1;
					return (long)MathExt.RoundDown(BaseTable<ConstantsType, double>.Instance.Get(ConstantsType.DefaultLv_Value_Health) * (healthIndex - handler));

				// 회복력만 소수!
				case StatType.RECOVERY:
					// Recovery reads through the indexer and works in float. It applies base*(1 +
					// level*HD) and ignores handler.
					float recoveryHandler = (float)BaseTable<ConstantsType, double>.Instance[ConstantsType.ExpressCalculationHD_Recovery];
					float defaultRecovery = (float)BaseTable<ConstantsType, double>.Instance[ConstantsType.DefaultLv_Value_Recovery];
					return (long)MathExt.RoundDown(defaultRecovery+(defaultRecovery*level*recoveryHandler));

				// 이하는 단순 Lv  * 6
				case StatType.RESIST_JAB:
				case StatType.RESIST_HOOK:
				case StatType.RESIST_UPPERCUT:
				case StatType.COMBINATION_JAB:
				case StatType.COMBINATION_HOOK:
				case StatType.COMBINATION_UPPERCUT:
				case StatType.CRITICAL_JAB:
				case StatType.CRITICAL_HOOK:
				case StatType.CRITICAL_UPPERCUT:
				case StatType.SPEED_JAB:
				case StatType.SPEED_HOOK:
				case StatType.SPEED_UPPERCUT:
					// Widened to long before multiplying, so very large levels do not overflow
					// int.
					return (long)level * 6;

				case StatType.ALL:
				case StatType.POWER_GROUP:
				case StatType.RESIST_GROUP:
				case StatType.COMBINATION_GROUP:
				case StatType.SPEED_GROUP:
				case StatType.HEALTH_GROUP:
					// Group and ALL types pass the level through unchanged. Any other type gives
					// 0.
					return level;
			}
			return 0;
		}

		/// <summary>
		/// Matches GetStatLevelToValue except for recovery.
		/// </summary>
		public static long GetStatLevelToValue_forProfile(StatType type, int level, int handler = 0)
		{
			switch (type)
			{
				case StatType.POWER_JAB:
					double powerJabIndex = ((level) * BaseTable<ConstantsType, double>.Instance.Get(ConstantsType.ExpressCalculationHD_Power)) + 1;
					return (long)MathExt.RoundDown(BaseTable<ConstantsType, double>.Instance.Get(ConstantsType.DefaultLv_Value_PowerJab) * (powerJabIndex - handler));
				case StatType.POWER_HOOK:
					double powerHookIndex = ((level) * BaseTable<ConstantsType, double>.Instance.Get(ConstantsType.ExpressCalculationHD_Power)) + 1;
					return (long)MathExt.RoundDown(BaseTable<ConstantsType, double>.Instance.Get(ConstantsType.DefaultLv_Value_PowerHook) * (powerHookIndex - handler));
				case StatType.POWER_UPPERCUT:
					double powerUppercutIndex = ((level) * BaseTable<ConstantsType, double>.Instance.Get(ConstantsType.ExpressCalculationHD_Power)) + 1;
					return (long)MathExt.RoundDown(BaseTable<ConstantsType, double>.Instance.Get(ConstantsType.DefaultLv_Value_PowerUppercut) * (powerUppercutIndex - handler));
								
				case StatType.HEALTH:
					double healthIndex = ((level) * BaseTable<ConstantsType, double>.Instance.Get(ConstantsType.ExpressCalculationHD_Health)) + 1;
					return (long)MathExt.RoundDown(BaseTable<ConstantsType, double>.Instance.Get(ConstantsType.DefaultLv_Value_Health) * (healthIndex - handler));
								
				// 회복력만 소수!
				case StatType.RECOVERY:
					float recoveryHandler = (float)BaseTable<ConstantsType, double>.Instance[ConstantsType.ExpressCalculationHD_Recovery];
					// Unlike GetStatLevelToValue, the base recovery value is not added, so level 0
					// gives 0. Example: base 10, HD 0.5, level 4 gives 20 instead of 30.
					double profilerecovery = (float)BaseTable<ConstantsType, double>.Instance[ConstantsType.DefaultLv_Value_Recovery] * level * recoveryHandler;
					return (long)MathExt.RoundDown(profilerecovery);

				// 이하는 단순 Lv  * 6
				case StatType.RESIST_JAB:
				case StatType.RESIST_HOOK:
				case StatType.RESIST_UPPERCUT:
				case StatType.COMBINATION_JAB:
				case StatType.COMBINATION_HOOK:
				case StatType.COMBINATION_UPPERCUT:
				case StatType.CRITICAL_JAB:
				case StatType.CRITICAL_HOOK:
				case StatType.CRITICAL_UPPERCUT:
				case StatType.SPEED_JAB:
				case StatType.SPEED_HOOK:
				case StatType.SPEED_UPPERCUT:
					return (long)level * 6;

				case StatType.ALL:
				case StatType.POWER_GROUP:
				case StatType.RESIST_GROUP:
				case StatType.COMBINATION_GROUP:
				case StatType.SPEED_GROUP:
				case StatType.HEALTH_GROUP:
					return level;
			}
			return 0;
		}

		public static int GetTotalGloveStat(GearItem mainGlove, List<GearItem> subGloves = null)
		{
			// A null main glove and a null or empty sub list each contribute 0.
			return GetMainGloveStat(mainGlove) +  GetSubGlovesStat(subGloves);
		}

		public static int GetMainGloveStat(GearItem mainGlove)
		{
			// Adds up the STAT_ADD options of one glove. Each option's value is read at that
			// option's level index, and negative values count as 0.
			if (mainGlove == null) return 0;

			int totalUserStat = 0;
			foreach (GearOption opt in mainGlove.Options)
			{
				if (opt == null) continue;
				if (opt.Type == GearOptionType.STAT_ADD)
				{
					// ParseParam must run first, because an option whose paramInt stays null is
					// skipped.
					opt.ParseParam();
					// The option's own level index, not the glove level, selects its value.
					int index = mainGlove.GetOptionLevelIndex(opt);
					if (opt.paramInt != null)
					{

						if (index == 0)
						{
							totalUserStat += Math.Max(0, opt.GetValueFromLevelIndex(index));
						}
						else
						{
							totalUserStat += Math.Max(0, opt.GetValueFromLevelIndex(index));
						}
					}
				}
			}
			return totalUserStat;
		}

		public static int GetSubGlovesStat(List<GearItem> subGloves = null)
		{
			// Sums the same STAT_ADD values as GetMainGloveStat across every sub glove. The list's
			// items are dereferenced without a null check.
			if (subGloves == null || subGloves.Count == 0) return 0;

			int totalUserStat = 0;
			foreach (GearItem item in subGloves)
			{
				foreach (GearOption opt in item.Options)
				{
					if (opt == null) continue;
					if (opt.Type == GearOptionType.STAT_ADD)
					{
						opt.ParseParam();
						int index = item.GetOptionLevelIndex(opt);
						if (opt.paramInt != null)
						{
							if (index == 0)
							{
								totalUserStat += Math.Max(0, opt.GetValueFromLevelIndex(index));
							}
							else
							{
								totalUserStat += Math.Max(0, opt.GetValueFromLevelIndex(index));
							}
						}
					}
				}
			}
			return totalUserStat;
		}

		public static long GetSkillImmediatlyPriceWithGoldPrice(double goldPrice, double remainSecs)
		{
			// Same gold surcharge as GetImmediatlyPriceWithGoldPrice, added to the tiered skill
			// time price.
			return (long)(GetSkillImmediatlyPrice(remainSecs) + MathExt.RoundUp((goldPrice <= 2000) ? 1 : goldPrice / 2000));
		}

		public static int GetSkillImmediatlyPrice(double remainSecond)
		{
			// A continuous piecewise-linear price over five time bands. Each band beyond the first
			// adds its full capped amount once the time passes that band's upper bound. The caps
			// (10, 55, 150, 60) equal each band's length divided by its rate, so no jump occurs at
			// a boundary. Example: 7200 seconds gives 10 + 3600/720 = 15.
			double totalCash = 0;

			if (remainSecond > 3600)//리메이크 1구간
            {
                totalCash = 10;//리메이크
			}
			else
			{
				// First band: one unit per 360 seconds, up to 3600 seconds, which reaches exactly
				// 10.
				totalCash = remainSecond / 360;
			}

			if (remainSecond <= 3600)
			{
				totalCash += 0;
			}
			else if (remainSecond > 3600 && remainSecond <= 43200)
			{
				// Second band: one unit per 720 seconds between 3600 and 43200 seconds, up to 55.
				totalCash += (remainSecond - 3600) / 720;
			}
			else
			{
                totalCash +=  55;//리메이크
            }

            if (remainSecond <= 43200)//리메이크 3구간
            {
                totalCash += 0;
            }
            else if (remainSecond > 43200 && remainSecond <= 259200)
			{
				// Third band: one unit per 1440 seconds up to 259200 seconds, adding at most 150.
				totalCash += (remainSecond - 43200) / 1440;
			}
			else
			{
                totalCash += 150;//리메이크
            }

            if (remainSecond <= 259200)//리메이크 4구간
            {
                totalCash += 0;
            }
            else if (remainSecond > 259200 && remainSecond <= 432000)
			{
				// Fourth band: one unit per 2880 seconds up to 432000 seconds, adding at most 60.
				totalCash += (remainSecond - 259200) / 2880;
			}
			else
			{
                totalCash += 60;//리메이크
            }

            if (remainSecond <= 432000)
            {
                totalCash += 0;
            }
            else
            {
                // Final band has no cap: one unit per 5760 seconds beyond 432000.
                totalCash += (remainSecond - 432000) / 5760;
            }           			

			// Any fractional total rounds up to the next whole unit.
			return (int)MathExt.RoundUp(totalCash);
		}

		public static long CalcPcStealableGold(int user_level, long target_gold, int target_level)
		{
			// The result is the smallest of three limits: a cap by the thief's level, a cap by the
			// target's level, and a percentage of the target's gold.
			int userStealableGold = BaseTable<int, StealData ,StealContainer,StealTable>.Instance.GetStealableGoldPC(user_level);
			int targetStealableGold = BaseTable<int, StealData, StealContainer, StealTable>.Instance.GetStealableGoldNPC(target_level);
			// Percent = StealRate_MinReviseValue + AdditionalStealRate. Example: 50000 gold at 2%
			// + 3% gives 2500, plus the level's minimum steal amount.
			double rate = MathExt.RoundUp(target_gold * (BaseTable<ConstantsType, double>.Items[ConstantsType.StealRate_MinReviseValue] + AdditionalStealRate(target_gold)) / 100)
				+ BaseTable<int, StealData ,StealContainer,StealTable>.Instance.GetStealableGoldMIN(target_level);

			// 최종 탈취할 금액
			return (long)MathExt.Min(userStealableGold, targetStealableGold, rate);
		}

		/// <summary>
		/// Gives one extra percent per StealRateHandler of gold, rounded down and capped at
		/// StealRate_MaxValue. Example: handler 10000, max 3, gold 50000 gives 5, capped to 3.
		/// </summary>
		static private long AdditionalStealRate(long target_gold)
		{
			double AdditionalStealRate = 0;

			if (target_gold / BaseTable<ConstantsType, double>.Items[ConstantsType.StealRateHandler] > BaseTable<ConstantsType, double>.Items[ConstantsType.StealRate_MaxValue])
			{
				AdditionalStealRate = BaseTable<ConstantsType, double>.Items[ConstantsType.StealRate_MaxValue];
			}
			else
			{
				AdditionalStealRate = target_gold / BaseTable<ConstantsType, double>.Items[ConstantsType.StealRateHandler];
			}

			return (long)MathExt.RoundDown(AdditionalStealRate);
		}

		public static long CalcNpcStealableGold(int user_level, long target_gold, int target_level)
		{
			int userStealableGold = BaseTable<int, StealData, StealContainer, StealTable>.Instance.GetStealableGoldPC(user_level);
			int targetStealableGold = BaseTable<int, StealData, StealContainer, StealTable>.Instance.GetStealableGoldNPC(target_level);
			// Same as CalcPcStealableGold, but the per-level minimum amount is not added to the
			// rate.
			double rate = MathExt.RoundUp(target_gold * (BaseTable<ConstantsType, double>.Items[ConstantsType.StealRate_MinReviseValue] + AdditionalStealRate(target_gold)) / 100);

			// 최종 탈취할 금액
			return (long)MathExt.Min(userStealableGold, targetStealableGold, rate);
		}

		public static long CalcLootedGold(bool isPlayerWin, double totalAcquireScore, double maxAcquisitionScore, long lootableGolds)
		{
			// The score ratio is rounded to a whole percent first. Example: 750 of 1000 gives 75.
			double scoreRate = Math.Round((totalAcquireScore / maxAcquisitionScore) * 100);

			if (isPlayerWin == true)
			{
				// Example: 75% of 2000 lootable gold gives 1500.
				return (long)Math.Round((scoreRate / 100) * lootableGolds);
			}

			// A loser gets the same share, scaled further by StealRateHandler_ForLoser.
			return (long)Math.Round((scoreRate / 100) * lootableGolds * BaseTable<ConstantsType, double>.Instance[ConstantsType.StealRateHandler_ForLoser]);
		}

		public static double CalcWinLeaderScore(int winnerScore, int loseScore)
		{
			double minWinLeaderScore = BaseTable<ConstantsType, double>.Items[ConstantsType.BaseTrophy];
			double maxBonusScore = BaseTable<ConstantsType, double>.Items[ConstantsType.BonusTrophy];
			double divideHandler = BaseTable<ConstantsType, double>.Items[ConstantsType.BonusTrophyRange];

			// The bonus per point of difference is min(BonusTrophy, BaseTrophy) /
			// BonusTrophyRange, with the range treated as at least 1. The difference is clamped to
			// plus or minus the range, and the total never goes below 0. Example: base 20, bonus
			// 10, range 100, loser 50 points above the winner gives 20 + 5 = 25.
			return Math.Max(minWinLeaderScore + MathExt.RoundDown((Math.Min(maxBonusScore, minWinLeaderScore) / Math.Max(divideHandler, 1)) * Math.Min(Math.Max(loseScore - winnerScore, -1 * divideHandler), divideHandler)), 0);
		}

		public static double CalcLeaderScore(bool isWin, bool isAttackMatch, int pcLeaderScore, int npcLeaderScore, double pcTotalStat, double npcTotalStat, int winningStreak, double matchResultScore, bool isRankerMatch = false /*BMS-3478*/)
		{
			// 기존 승패 증감치 계산
			double minScorefloor = BaseTable<ConstantsType, double>.Items[ConstantsType.BottomRangeLeaderScore];
			double minGuaranteeTopScore = BaseTable<ConstantsType, double>.Items[ConstantsType.TopRangeLeaderScore];
			double maxBonusTotalStat = BaseTable<ConstantsType, double>.Items[ConstantsType.TopRangeTotalStat];
			double maxDecreaseLoseScore = BaseTable<ConstantsType, double>.Items[ConstantsType.DecreaseLoseLeaderScore];
			double decreaseProtectTotalStatHandler = BaseTable<ConstantsType, double>.Items[ConstantsType.decreaseProtectHandler];
			double minGuaranteeProtectedLeaderScore = BaseTable<ConstantsType, double>.Items[ConstantsType.MinGuaranteeLeaderScore_ForProtectedRange];
			double winningStreakBonusRate = BaseTable<ConstantsType, double>.Items[ConstantsType.WinningStreakBonusRate];
			double winningStreakBonusPeriod = BaseTable<ConstantsType, double>.Items[ConstantsType.WinningStreakBonusPeriod];

            //BMS-4006
            double defensewinleaderscore = BaseTable<ConstantsType, double>.Items[ConstantsType.DefenseWinLeaderScoreHandler];
            double defenseloseleaderscore = BaseTable<ConstantsType, double>.Items[ConstantsType.DefenseLoseLeaderScoreHandler];

			double leaderScoreDiffRange = BaseTable<ConstantsType, double>.Items[ConstantsType.LeaderScoreDiffRange];
			double topRangeBonusScore = BaseTable<ConstantsType, double>.Items[ConstantsType.TopRangeBonusScore];

			double rankerMatchStatDiffHandler = BaseTable<ConstantsType, double>.Items[ConstantsType.RankerMatchStatDiffHandler];
			double rankerMatchSuccessAttackerLeaderScore = BaseTable<ConstantsType, double>.Items[ConstantsType.RankerMatchSuccessAttackerLeaderScore];
			double rankerMatchFailedAttackerLeaderScore = BaseTable<ConstantsType, double>.Items[ConstantsType.RankerMatchFailedAttackerLeaderScore];
			double rankerMatchSucceedDefenderLeaderScore = BaseTable<ConstantsType, double>.Items[ConstantsType.RankerMatchSuccessDefenderLeaderScore];
			double rankerMatchFailedDefenderLeaderScore = BaseTable<ConstantsType, double>.Items[ConstantsType.RankerMatchFailedDefenderLeaderScore];

			// BMS-4420
			double MinGuaranteeWinLeaderScore = BaseTable<ConstantsType, double>.Items[ConstantsType.MinGuaranteeWinLeaderScore];

			// Four cases by attack/defense and win/loss. Wins return non-negative amounts and
			// losses return negated ones.
			if (isAttackMatch)
			{
				// The rating-gap share is clamp(npc - pc + range/2, 0, range)/range. It is scaled
				// by TopRangeBonusScore (times the ranker factor in ranker matches) and raised to
				// at least the floor. It is then multiplied by the streak bonus and by the match
				// score out of 10000, and finally bounded below by min(MinGuaranteeWin, floor).
				// Example: range 200, gap 100, bonus 30, floor 10, streak 3, period 2, rate 1.1,
				// score 8000 gives 30*1.1*0.8 = 26.4, which rounds down to 26.
				if (isWin == true)
				{
					//BMS-4006 :공격에서 승리했으나 상위랭커를 탈환하지 못한 경우의 리더스 보상액 수정
					return
						MathExt.RoundDown(
						Math.Max(
							      Math.Max(
									Math.Min(Math.Max(npcLeaderScore - pcLeaderScore + leaderScoreDiffRange / 2, 0), leaderScoreDiffRange) / leaderScoreDiffRange * (topRangeBonusScore * (isRankerMatch ? rankerMatchSuccessAttackerLeaderScore : 1)),
									minScorefloor)* (1 + ( winningStreakBonusRate - 1 ) * MathExt.RoundUp( ( winningStreak - 1) / winningStreakBonusPeriod ))* (Math.Min(matchResultScore, 10000) / 10000),
									Math.Min(MinGuaranteeWinLeaderScore , minScorefloor)));
				}
				else
				{
					//BMS-4006 :공격에서 승리했으나 상위랭커를 탈환하지 못한 경우의 리더스 보상액 수정
					return MathExt.RoundDown((pcLeaderScore <= decreaseProtectTotalStatHandler ? minGuaranteeProtectedLeaderScore : Math.Max(Math.Min(Math.Max(pcLeaderScore - npcLeaderScore + leaderScoreDiffRange / 2, 0), leaderScoreDiffRange) / leaderScoreDiffRange * (topRangeBonusScore * (isRankerMatch ? rankerMatchFailedAttackerLeaderScore : 1)), minScorefloor)) * -1);
				}
			}
			else
			{
				// The defence win uses the gap share raised to at least the floor and scaled by
				// DefenseWinLeaderScoreHandler, with no streak or match-score factor. The result
				// has the same guaranteed minimum as an attack win.
				if (isWin == true)
				{
                    //BMS-4006 :Defence 모드에서 승리시, 탈환한 리더스 보상액 수정
                    return MathExt.RoundDown(Math.Max(Math.Max(Math.Min(Math.Max(npcLeaderScore - pcLeaderScore + leaderScoreDiffRange / 2, 0), leaderScoreDiffRange) / leaderScoreDiffRange * (topRangeBonusScore * (isRankerMatch ? rankerMatchSucceedDefenderLeaderScore : 1)), minScorefloor ) * defensewinleaderscore,Math.Min(MinGuaranteeWinLeaderScore, minScorefloor)));
				}
				else
				{
					//BMS-4006 :Defence 모드 패배시 탈환한 리더스 보상액 수정
					return MathExt.RoundDown((pcLeaderScore <= decreaseProtectTotalStatHandler ? minGuaranteeProtectedLeaderScore : Math.Max(Math.Min(Math.Max(pcLeaderScore - npcLeaderScore + leaderScoreDiffRange / 2, 0), leaderScoreDiffRange) / leaderScoreDiffRange * (topRangeBonusScore * (isRankerMatch ? rankerMatchFailedDefenderLeaderScore : 1)), minScorefloor) * defenseloseleaderscore * (Math.Min(matchResultScore, 10000) / 10000) ) * -1);
				}
			}
		}

		/// <summary>
		/// Computes the lower matchmaking stat bound. The handlers come from the bottom set when
		/// the win rate is below the target rate, and from the top set otherwise. The last
		/// opponent's stat is moved by the win or lose handler, clamped near the player's own total
		/// stat, widened by repeated searches, and clamped to zero and the bottom maximum.
		/// </summary>
		public static short GetMinStatRange(bool lastPlayResult, long lastPlayUserStat, int winCount, int loseCount, int searchCount, long myAllStat)
        {
			// 목표 승률
			double targetWinRate = BaseTable<ConstantsType, double>.Items[ConstantsType.TargetWinRate];
			// The win rate is a percent computed in float. With no games played it is 0, which
			// counts as below any positive target.
			double currentWinRate = (winCount + loseCount) == 0 ? 0 : (float)winCount / (winCount + loseCount) * 100;

			double lastUserStat = 0;
			if (targetWinRate > currentWinRate)
			{
				lastUserStat = lastPlayResult ? lastPlayUserStat + BaseTable<ConstantsType, double>.Items[ConstantsType.BottomRateWinHandler] : lastPlayUserStat - BaseTable<ConstantsType, double>.Items[ConstantsType.BottomRateLoseHandler];
			}
			else
			{
				lastUserStat = lastPlayResult ? lastPlayUserStat + BaseTable<ConstantsType, double>.Items[ConstantsType.TopRateWinHandler] : lastPlayUserStat - BaseTable<ConstantsType, double>.Items[ConstantsType.TopRateLoseHandler];
			}

			// 탈취 당하는 유저의 스탯은 운동횟수의 범위 만큼 차이를 둔다.
			lastUserStat = Math.Max(Math.Min(lastUserStat, myAllStat + BaseTable<ConstantsType, double>.Items[ConstantsType.TargetPCMaxStatHandler]), myAllStat - BaseTable<ConstantsType, double>.Items[ConstantsType.TargetPCMinStatHandler]);
			// Each search after the first widens the range by StatBottomRangeHandler, up to
			// BottomStatRangeMinValue. Example: a handler of 5 on the third search gives 10.
			double missSearchHandler = Math.Min((searchCount - 1) * BaseTable<ConstantsType, double>.Items[ConstantsType.StatBottomRangeHandler], BaseTable<ConstantsType, double>.Items[ConstantsType.BottomStatRangeMinValue]);
			

			// Clamped to 0 and to StatBottomRangeMaxHandler before the narrowing cast to short.
			return (short)Math.Min(Math.Max(lastUserStat - missSearchHandler - BaseTable<ConstantsType, double>.Items[ConstantsType.BaseBottomRangeHandler], 0), BaseTable<ConstantsType, double>.Items[ConstantsType.StatBottomRangeMaxHandler]);
        }

		/// <summary>
		/// Mirror of GetMinStatRange. It uses the top-range search widening and adds rather than
		/// subtracts the widening and base handler.
		/// </summary>
		public static short GetMaxStatRange(bool lastPlayResult, long lastPlayUserStat, int winCount, int loseCount, int searchCount, long myAllStat)
		{
			double currentWinRate = (winCount + loseCount) == 0 ? 0 : (float)winCount / (winCount + loseCount) * 100;

			// 목표 승률
			double targetWinRate = BaseTable<ConstantsType, double>.Items[ConstantsType.TargetWinRate];

			// 기본 최대 허용 스텟은 변동 하멘 아니되니, 기본 최대 허용 스텟 +- 승률에 의한 가볼 값을 결정 해준다.

			double lastUserStat = 0;
			if (targetWinRate > currentWinRate)
			{
				lastUserStat = lastPlayResult ? lastPlayUserStat + BaseTable<ConstantsType, double>.Items[ConstantsType.BottomRateWinHandler] : lastPlayUserStat - BaseTable<ConstantsType, double>.Items[ConstantsType.BottomRateLoseHandler];
			}
			else
			{
				lastUserStat = lastPlayResult ? lastPlayUserStat + BaseTable<ConstantsType, double>.Items[ConstantsType.TopRateWinHandler] : lastPlayUserStat - BaseTable<ConstantsType, double>.Items[ConstantsType.TopRateLoseHandler];
			}

			// 탈취 당하는 유저의 스탯은 운동횟수의 범위 만큼 차이를 둔다.
			lastUserStat = Math.Max(Math.Min(lastUserStat, myAllStat + BaseTable<ConstantsType, double>.Items[ConstantsType.TargetPCMaxStatHandler]), myAllStat - BaseTable<ConstantsType, double>.Items[ConstantsType.TargetPCMinStatHandler]);


			double missSearchHandler = Math.Min((searchCount - 1) * BaseTable<ConstantsType, double>.Items[ConstantsType.StatTopRangeHandler], BaseTable<ConstantsType, double>.Items[ConstantsType.TopStatRangeMaxValue]);

			// The adjusted stat is floored at 0 before the widening is added, and the sum is
			// capped at StatTopRangeMaxHandler.
			return (short)Math.Min(Math.Max(lastUserStat, 0) + missSearchHandler + BaseTable<ConstantsType, double>.Items[ConstantsType.BaseTopRangeHandler], BaseTable<ConstantsType, double>.Items[ConstantsType.StatTopRangeMaxHandler]);
		}

		static public MatchResultGrade GetMatchResultGrade(int currentRound, bool isWin, bool isKo)
		{
			// A win in round 1 gives S, round 2 gives A, and any other round gives B. A loss by KO
			// gives D, and any other loss gives C.
			if (isWin)
			{
				switch (currentRound)
				{
					case 1:
						return MatchResultGrade.S;

					case 2:
						return MatchResultGrade.A;

					case 3:
					default:
						return MatchResultGrade.B;
				}
			}
			else
			{
				if (isKo)
					return MatchResultGrade.D;
				else
					return MatchResultGrade.C;
			}
		}

		static public double GetMatchResultScore(MatchResultGrade grade)
		{
			// The table's score for the grade is capped at MaxGameResultScore.
			return Math.Min(BaseTable<int, MatchResultGradeData, MatchResultGradeContainer, MatchResultGradeTable>.Instance.GetScore(grade), BaseTable<ConstantsType, double>.Items[ConstantsType.MaxGameResultScore]);


		}

        public static bool IsBotData(long memberIdx)
        {
            // Member indexes from 10000 up to but not including 100000 count as bot data.
            if (memberIdx >= 10000L && memberIdx < 100000L)
                return true;

            return false;
        }

        public static long CalcImmediatelyRecoveryMoeny(int curImmediatelyCount)
        {
            // Each immediate recovery already used lowers the price by 1, down to 0.
            return (long)Math.Max((BaseTable<ConstantsType, double>.Instance.Get(ConstantsType.DownRecoveryMoneyValue)) - curImmediatelyCount, 0);
        }
		
		public static int CalEmployPriceByCash(int coach_id)
	    {
			Coach.Coach coach = BaseTable<int, CoachItemData, CoachContainer, CoachTable>.Instance.GetCoach(coach_id);
			if( coach != null)
			{
				// The discount rate is a percent capped at 100. Example: 500 cash with a 20%
				// discount gives 400. An unknown coach gives 0.
				return (int)MathExt.RoundUp(coach.EmployCash * (100 - MathExt.Min(BaseTable<int, GameCustomData.GameCustomData,GameCustomContainer,GameCustomTable>.Instance.GetCoachEmployDiscountRate(coach_id), 100f))* 0.01f);
			}
			return 0;
		}

		public static int CalEmployPriceByGold(int coach_id)
		{
			Coach.Coach coach = BaseTable<int, CoachItemData,CoachContainer,CoachTable>.Instance.GetCoach(coach_id);
			if(coach != null)
			{
				// Gold counterpart of CalEmployPriceByCash, using the same discount rate and
				// rounding.
				return (int)MathExt.RoundUp(coach.EmployGold * (100 - MathExt.Min(BaseTable<int, GameCustomData.GameCustomData, GameCustomContainer, GameCustomTable>.Instance.GetCoachEmployDiscountRate(coach_id), 100f)) * 0.01f);
			}
			return 0;
		}

		/// <summary>
		/// 다음 보상 획득 시간 계산
		/// </summary>
		/// <param name="userLevel"></param>
		/// <returns></returns>
		public static float CalNextPeriodMins(int userLevel)
		{
			float periodTime = 0;
			ExtraIncomeLevelData extraIncomeLevel = BaseTable<int, ExtraIncomeLevelData, ExtraIncomeContainer, ExtraIncomeTable>.Instance.GetExtraIncome(userLevel);
			if (null != extraIncomeLevel)
			{
				// The reward period is divided by the custom time rate, so a rate of 2 halves the
				// wait. A level with no row gives 0.
				periodTime = (extraIncomeLevel.RewardPeriod * (1f / BaseTable<int, GameCustomData.GameCustomData,GameCustomContainer,GameCustomTable>.Instance.GetAlbaTimeRate()));
			}
			return periodTime;
		}

		/// <summary>
		/// 다음 블랙 골드 보상 획득 시간 계산
		/// </summary>
		/// <param name="clanLevel"></param>
		/// <returns></returns>
		public static float CalNextBlackGoldBonusMins(int clanLevel)
		{
			float periodTime = 0;
			BlackGoldIncomeLevelData blackGoldIncomeLevel = BaseTable<int, BlackGoldIncomeLevelData, BlackGoldIncomeContainer, BlackGoldIncomeTable>.Instance.GetBlackGoldIncome(clanLevel);
			if (null != blackGoldIncomeLevel)
			{
				// Same scaling as CalNextPeriodMins, using the clan time rate and the clan's
				// black-gold row.
				periodTime = (blackGoldIncomeLevel.RewardPeriod * (1f / BaseTable<int, GameCustomData.GameCustomData,GameCustomContainer,GameCustomTable>.Instance.GetClanAlbaTimeRate()));
			}
			return periodTime;
		}

		/// <summary>
		/// 스킬 업그레이드 시간 구하기
		/// </summary>
		/// <param name="skillId"></param>
		/// <param name="skillAbilityItemData"></param>
		/// <returns></returns>
		public static int CalcSkillUpgradeTime(short skillId, SkillAbilityItemData skillAbilityItemData)
		{
			int time = 0;
			if (null != skillAbilityItemData)
			{
				// Upgrade seconds are divided by the skill's time rate and rounded up. Null
				// ability data gives 0.
				time = (int)MathExt.RoundUp(skillAbilityItemData.UpgradeSeconds * (1f / BaseTable<int, GameCustomData.GameCustomData,GameCustomContainer,GameCustomTable>.Instance.GetSkillUpgradeTimeRate(skillId)));
			}
			return time;
		}

		public static int GetCostumeSetMaxExp(byte rarity, byte level)
		{			
			int maxExp = 0;
			// The result is whatever the costume set table writes through its out parameter for
			// this rarity and level.
			CostumeSetTable.Instance.GetMaxExp(rarity, level, out maxExp);            

			return maxExp;
		}
		public static int GetCostumeSetUpgradePrice(byte rarity, byte level)
		{
			int price = 0;
			// The cash level-up price is likewise taken from the table's out parameter.
			CostumeSetTable.Instance.GetCashLevelUpPrice(rarity, level, out price);

			return price;
		}
	}
}
