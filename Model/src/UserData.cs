/*
 * Holds a user's id, name, email and phone.
 */
namespace Model
{
    public class UserData
    {
        public int id;
        public string name;
        public string email;
        public string phone;
    }
}
