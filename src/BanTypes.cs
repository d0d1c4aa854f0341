/*
 * Names the two kinds of ban: by player name or by IP address.
 */
namespace MC_Server_Manager
{
    public enum BanTypes
    {
        PLAYER_NAME,
        IP_ADDRESS
    }
}
