/*
 * Data record for a user account, holding id, names and roles. The constructor starts roles as an
 * empty list rather than null.
 */
using System.Collections.Generic;

namespace Shared
{
        public class User
        {
            public long id { get; set; }
            public List<Role> roles { get; set; }
            public string userName { get; set; }
            public string name { get; set; }

            public User()
            {
                roles = new List<Role>();
            }
        }
    
}
