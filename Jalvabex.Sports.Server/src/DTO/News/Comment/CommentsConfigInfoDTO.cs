/*
 * Holds a flat set of string fields for comment configuration, named in snake case. There are no
 * JsonProperty attributes, so each property name is its only mapping to a serialized key, and
 * renaming one changes which key it binds to.
 */
using System.Linq;

namespace Jalvabex.Sports.Server.DTO.News.Comment
{
    public class CommentsConfigInfoDTO
    {
        public string wb_user_id { get; set; }

        public string wb_comment_id { get; set; }

        public string wb_screen_name { get; set; }

        public string wb_profile_img { get; set; }

        public string commnet_type { get; set; }
        
        public string wb_time { get; set; }       

        public string wb_verified { get; set; }

        public string wb_verified_type { get; set; }

        public string parent_rt_id_db { get; set; }

        public string from { get; set; }
        public string client_port { get; set; }
        public string OS_TYPE { get; set; }

        public string SOFT_TYPE { get; set; }

        public string filter_type { get; set; }
    }
}
