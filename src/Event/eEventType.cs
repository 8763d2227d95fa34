namespace Evdebex.Event
{
	/// <summary>
	/// Kinds of timed bonus events. Every member has an explicit number, so the integer for each
	/// kind stays fixed regardless of declaration order.
	/// </summary>
	public enum eEventType
	{
		/// <summary>
		/// Zero is the default of an unset field, so an unassigned event reads as invalid rather
		/// than as a real bonus.
		/// </summary>
		INVALID_EVENT = 0,
		/// <summary>
		/// 게임비 획득 수치 비율 조정 효과
		/// </summary>
		ARCADE_GOLD_RATE = 1,
		/// <summary>
		/// EXP 획득 수치 비율 조정 효과
		/// </summary>
		ARCADE_EXP_RATE = 2,
		/// <summary>
		/// 게임비 획득 수치 비율 조정 효과
		/// </summary>
		SURVIVAL_GOLD_RATE = 3,
		/// <summary>
		/// EXP 획득 수치 비율 조정 효과
		/// </summary>
		SURVIVAL_EXP_RATE = 4,
		/// <summary>
		/// 게임비 획득 수치 비율 조정 효과
		/// </summary>
		CHAMPION_LEAGUE_GOLD_RATE = 5,
		/// <summary>
		/// EXP 획득 수치 비율 조정 효과
		/// </summary>
		CHAMPION_LEAGUE_EXP_RATE = 6,
		/// <summary>
		/// 잽 글러브 강화 성공률
		/// </summary>
		GLOVE_UPGRADE_RATE_POWER_JAB = 7,
		/// <summary>
		/// 훅 글러브 강화 성공률
		/// </summary>
		GLOVE_UPGRADE_RATE_POWER_HOOK = 8,
		/// <summary>
		/// 어퍼 글러브 강화 성공률
		/// </summary>
		GLOVE_UPGRADE_RATE_UPPERCUT = 9,
		/// <summary>
		/// HP 글러브 강화 성공률
		/// </summary>
		GLOVE_UPGRADE_RATE_HP = 10,
		/// <summary>
		/// 메가펀치 강화 성공률
		/// </summary>
		GLOVE_UPGRADE_RATE_MEGAPUNCH = 11,
		/// <summary>
		/// AP 무료 체크 대전
		/// </summary>
		STAMINA_FREE_ARCADE_MATCH = 12,
		/// <summary>
		/// AP 무료 챔피언쉽
		/// </summary>
		STAMINA_FREE_CHAMPION_LEAGUE = 13,
		/// <summary>
		/// AP 무료 복수전
		/// </summary>
		STAMINA_FREE_REVENGE_MATCH = 14,
		/// <summary>
		/// AP 무료 링매치
		/// </summary>
		STAMINA_FREE_SURVIVAL_MATCH = 15,
		/// <summary>
		/// AP 무료 랭커전
		/// </summary>
		STAMINA_FREE_RANKER_MATCH = 16,
		/// <summary>
		/// 트레이닝 시간 비율 조정 효과
		/// </summary>
		TRAINING_TIME_RATE = 17,
		/// <summary>
		/// 코치 고용 할인 비율 조정 효과
		/// </summary>
		COACH_EMPLOY_DISCOUNT_RATE = 18,
		/// <summary>
		/// 아르바이트 획득량 비율 조정 효과
		/// </summary>
		ALBA_GOLD_RATE = 19,
		/// <summary>
		/// 아르바이트 시간 비율 조정 효과
		/// </summary>
		ALBA_TIME_RATE = 20,
		/// <summary>
		/// 스킬 업그레이드 시간 비율 조정 효과
		/// </summary>
		SKILL_UPGRADE_TIME_RATE = 21,
	}
}
