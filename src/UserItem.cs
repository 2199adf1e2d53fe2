/*
 * Declares the UserItem class, which has no members.
 */
namespace MyCalManager
{
    public class UserItem
    {
    
    }
}
