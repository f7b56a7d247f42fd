/*
 * Declares an empty DTO class with no members.
 */
namespace MelreRo.FenneVex.Plugin.Cash.DTO
{
    public class OrderInfoDTO
    {
       
    }
}
