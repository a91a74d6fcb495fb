/*
 * Maintains contact-to-group links through RelationDAL. UpdateAll applies a batch of contact-group
 * pairs and then runs ContactDAL.SelectInitAll once. InRelation adds one link stamped with the
 * current user and time, and DelRelation removes one.
 */
using System;
using System.Collections;
using DAL;
using PublicMethods;
namespace BLL
{
    public class RelationBLL
    {
        /// <summary>
        /// Each key is "contactId,groupId", such as "15,3", and a value whose text is "True" means
        /// add, while anything else means remove. Adding calls Update(contact, 0, group) when
        /// RelationDAL.IsExist finds the contact, and Add otherwise. Removing calls Delete when
        /// IsExistEptGid is true, and Update(contact, group, 0) otherwise. A key without a comma or
        /// with non-numeric parts throws, and hashtable order is undefined.
        /// </summary>
        public static void UpdateAll(Hashtable hs)
        {
            if (hs.Count > 0)
            {
                string operation = "";
                string Contacts_Id = "";
                string Group_ID = "";
                bool isHaveR = false;
                string mention = "";
                //取出HashTable中的content
                foreach (object content in hs.Keys)
                {
                    mention = content.ToString();
                    string[] spl = mention.Split(new char[1] { ',' });
                    Contacts_Id = spl[0];
                    Group_ID = spl[1];
                    operation = hs[content].ToString();
                    //判断联系人对组的关系是否存在
                    isHaveR = DAL.RelationDAL.IsExist(int.Parse(Contacts_Id));
                    //如果该关系不存在并且是添加操作则需要insert
                    if (operation == "True")
                    {
                        if (isHaveR)
                        {
                            DAL.RelationDAL.Update(int.Parse(Contacts_Id), 0, int.Parse(Group_ID));
                        }
                        else
                        {
                            DAL.RelationDAL.Add(int.Parse(Contacts_Id), int.Parse(Group_ID));
                        }
                    }
                    //如果该关系存在并且为删除操作则需要update
                    else
                    {
                        if (DAL.RelationDAL.IsExistEptGid(int.Parse(Contacts_Id), int.Parse(Group_ID)))
                        {
                            DAL.RelationDAL.Delete(int.Parse(Contacts_Id), int.Parse(Group_ID));
                        }
                        else
                        {
                            DAL.RelationDAL.Update(int.Parse(Contacts_Id), int.Parse(Group_ID), 0);
                        }
                    }
                }
                DAL.ContactDAL.SelectInitAll();
            }
        }
        /// <summary>
        /// Inserts only when RelationDAL.IsExistEptGid2 returns false, stamping the time as text in
        /// yyyy-MM-dd HH:mm:ss form.
        /// </summary>
        public static void InRelation(int Contact_Id, int Group_ID)
        {
            if (!DAL.RelationDAL.IsExistEptGid2(Contact_Id, Group_ID))
            {
                Hashtable hs = new Hashtable();
                hs["CGR_US_Id"] = UserSession.CurrentUser.id;
                hs["CGR_CT_Id"] = Contact_Id;
                hs["CGR_COG_Id"] = Group_ID;
                hs["CGR_Create_Date"] =DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                DAL.RelationDAL.Add(hs);
            }
        }

        public static void DelRelation(int Contact_Id, int Group_ID)
        {
            DAL.RelationDAL.Delete(Contact_Id, Group_ID);
        }
    }
}
