/*
 * Turns a T into XML text and back with XmlSerializer, building a new serializer for each call;
 * the repository uses it to read and write the settings file.
 */
using System.IO;
using System.Xml.Serialization;

namespace Telerik.UserSettings {
    public class UserSettingsSerializer<T> {
        public static void Serialize(T userSettings, TextWriter writer) {
            var serializer = Create();
            serializer.Serialize(writer, userSettings);
        }

        public static T Deserialize(TextReader reader) {
            var serializer = Create();
            // Malformed XML throws here; LoadUserSettings catches that and returns an empty
            // collection.
            return (T) serializer.Deserialize(reader);
        }

        private static XmlSerializer Create() {
            return new XmlSerializer(typeof (T));
        }


    }
}
