namespace AnimationOrTween
{
	/// <summary>
	/// Animations can be played forward, backwards, or just flip-flop back and forth.
	/// </summary>

	public enum Direction
	{
		/// <summary>
		/// The values carry a sign: -1 means backward, 0 means toggle and 1 means forward.
		/// DisableCondition uses the same numbers for matching directions.
		/// </summary>
		Reverse = -1,
		Toggle = 0,
		Forward = 1,
	}

	/// <summary>
	/// When an animation gets disabled, it can optionally perform additional action(s) before disabling it.
	/// NOTE: DisableAfterForward does not work when used in conjunction with the TweenForm component, as it invokes a callback instead.
	/// </summary>

	public enum DisableCondition
	{
		/// <summary>
		/// Each value mirrors Direction by number. -1 disables after the reverse play and 1
		/// disables after the forward play.
		/// </summary>
		DisableAfterReverse = -1,
		DoNotDisable = 0,
		DisableAfterForward = 1,
	}

	/// <summary>
	/// When animations gets enabled, it's position and state can also be restored before it gets played.
	/// </summary>

	public enum EnableCondition
	{
		DoNothing = 0,
		EnableThenPlay = 1,
	}

	/// <summary>
	/// What kind of trigger should be used to initiate the animation.
	/// </summary>

	public enum Trigger
	{
		/// <summary>
		/// These values are implicit and count up from 0 in declaration order. Inserting or
		/// reordering entries changes the numbers already stored in serialized data.
		/// </summary>
		OnClick,
		OnHover,
		OnPress,
		OnHoverTrue,
		OnHoverFalse,
		OnPressTrue,
		OnPressFalse,
		OnActivate,
		OnActivateTrue,
		OnActivateFalse,
		OnDoubleClick,
		OnSelect,
		OnSelectTrue,
		OnSelectFalse,
	}
}
