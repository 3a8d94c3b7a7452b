using System;
using System.Collections.Generic;
using System.Linq;
using DBGame;
using Ixtarex.Engine;

namespace Game
{
    public static class CharacterDatabase
    {
        public static BodyPart GetPart(Database db, string partID)
        {
            if (db == null)
                return null;

            return db.m_bodyParts.Where(bodypart => bodypart.m_name == partID).FirstOrDefault();
        }

        public enum MeshQuality
        {
            Detail,
            Gameplay,
        }

        public static string GetPartMeshFilename(this BodyPart part, MeshQuality quality)
        {
            switch (quality)
            {
                case MeshQuality.Detail: 
                    return part.m_detailMeshName;
                case MeshQuality.Gameplay:
                    return part.m_meshName;
                default:
                    return string.Empty;
            }
        }

        public static IEnumerable<BodyPart> GetParts(Database db, BodyPartGenders gender, SkinTone skinTone, BodyPartTypes type)
        {
            if (db == null)
                return null;

            return db.m_bodyParts.Where(bodypart => bodypart.m_gender == gender && bodypart.m_type == type && bodypart.m_skinTone == skinTone);
        }

        public static List<BodyPart> GetPartsFromProfile(Database db, TORBELIXPlayerProfileComponent profile)
        {
            var partIds = profile?.BodyPartsList;
            if (partIds == null || partIds.None())
                return GetDefaultParts(db, BodyPartGenders.Male);

            var parts = partIds.Select(x => CharacterDatabase.GetPart(db, x)).Where(x => x != null).ToList();
            if (ValidateParts(parts))
                return parts;
            else
                return GetDefaultParts(db, BodyPartGenders.Male);
        }

        public static List<BodyPart> GetPartsPresetFromProfile(Database db, TORBELIXPlayerProfileComponent profile, BodyPartGenders gender)
        {
            
            var partIds = gender == BodyPartGenders.Female ? profile?.FemaleBodyPartsList : profile?.MaleBodyPartsList;
            if (partIds == null || partIds.None())
                return GetDefaultParts(db, gender);

            var parts = partIds.Select(x => CharacterDatabase.GetPart(db, x)).Where(x => x != null).ToList();
            if (ValidateParts(parts))
                return parts;
            else
                return GetDefaultParts(db, gender);
        }

        public static bool ValidateParts(List<BodyPart> parts, BodyPartGenders? gender = null)
        {
            if (parts != null)
            {
                bool head = false, body = false, legs = false;
                foreach (BodyPart part in parts)
                {
                    if (!gender.HasValue)
                    {
                        gender = part.m_gender;
                    }
                    if (part.m_gender == gender)
                    {
                        switch (part.m_type)
                        {
                            case BodyPartTypes.Head:
                                head = true;
                                break;
                            case BodyPartTypes.Body:
                                body = true;
                                break;
                            case BodyPartTypes.Legs:
                                legs = true;
                                break;
                        }
                    }
                }

                return head && body && legs;
            }
            else
            {
                return false;
            }
        }

        public static List<BodyPart> GetDefaultParts(Database db, BodyPartGenders gender)
        {
            if (gender == BodyPartGenders.Male)
            {
                return new List<BodyPart>(){
                    db.Get(db.m_globalDefaultCharacter.m_maleHead),
                    db.Get(db.m_globalDefaultCharacter.m_maleTop),
                    db.Get(db.m_globalDefaultCharacter.m_maleBottom)
                };
            }
            else
            {
                return new List<BodyPart>(){
                    db.Get(db.m_globalDefaultCharacter.m_femaleHead),
                    db.Get(db.m_globalDefaultCharacter.m_femaleTop),
                    db.Get(db.m_globalDefaultCharacter.m_femaleBottom)
                };
            }
        }

        public static List<BodyPart> GetRandomizedCharacter(Database db, BodyPartGenders gender, SkinTone skinTone)
        {
            FastRandom random = new FastRandom();
            List<BodyPart> bodyParts = new List<BodyPart>();
            foreach (BodyPartTypes type in Enum.GetValues(typeof(BodyPartTypes)))
            {
                var components = GetParts(db, gender, skinTone, type).ToArray();
                if (components.Any())
                    bodyParts.Add(components.ElementAt(random.Next(0, components.Length)));
                else
                {
#if UNITY_EDITOR
                UnityEngine.Debug.LogErrorFormat("[CharacterDatabase] could not find body part of type {0} gender {1} skin tone {2}", type.ToString(), gender.ToString(), skinTone.ToString());
#endif
                }
            }
            return bodyParts;
        }

        public static List<BodyPart> GetRandomizedCharacter(Database db)
        {
            FastRandom random = new FastRandom();
            BodyPartGenders gender = (BodyPartGenders)random.Next(0, Enum.GetNames(typeof(BodyPartGenders)).Length);
            SkinTone skinTone = (SkinTone)random.Next(0, Enum.GetNames(typeof(SkinTone)).Length);
            return GetRandomizedCharacter(db, gender, skinTone);
        }
    }
}
