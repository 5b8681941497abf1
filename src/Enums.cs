/// <summary>
/// Declares enumerations with implicit zero-based values; two pairs share identical member lists
/// yet stay distinct types, so converting between them needs a cast.
/// </summary>
public enum Teams {
	Player,
	Opponent
}

public enum btn_Status {
		Next,
		Back
}
	
public enum click_statess {
		p_up,
		p_down,
		op_up,
		op_down

}

public enum click_statess_oppont {
		Default,
		up,
		down,
		up_d,
		down_d

}

public enum click_statess_player {
		/// <summary>
		/// Default is listed first, so it equals zero and is the value an unassigned field of this
		/// type holds.
		/// </summary>
		Default,
		up,
		down,
		up_d,
		down_d

}

public enum wheelType {
		Steer,
		SteerAndMotor,
		Motor,
		JustAWheel

}

public enum wheelTypes {
		Steer,
		SteerAndMotor,
		Motor,
		JustAWheel
		
		
	}
