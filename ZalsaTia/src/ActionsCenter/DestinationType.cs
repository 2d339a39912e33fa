namespace ZalsaTia.ActionsCenter {

	/// <summary>
	/// List of all destinations that a message could have
	/// </summary>
	public enum DestinationType	{ Player, TeamPlayers, TeamStaffMembers, ClubStaffMembers, Staff, Gamer, PlayerStaff, HumanPlayer, Team, Club, City, Nation, Various };
}
