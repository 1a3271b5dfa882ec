/*
 * Tests for LocalizedResource, a set of texts keyed by language, and for its items. They cover
 * adding and replacing texts, linking items to a language list, matching items to the list's
 * Language objects and removing them. They also cover cloning an item and reading a resource back
 * after binary serialization. Each test builds its own objects, so no state is shared between
 * tests.
 */
using System.Collections.ObjectModel;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using Butler.Library.CustomLocalization;
using NUnit.Framework;

namespace Butler.CustomLocalization.Tests
{
    [TestFixture]
    public class LocalizedResourceTests
    {
        [Test]
        public void SetStringAddsThenUpdatesTheTextOfAKey()
        {
            LocalizedResource res = new LocalizedResource();
            res.SetString("de", "Hallo");
            res.SetString("de", "Guten Tag");
            // With false as third argument, a key that has no item yet gets none: Count stays 1
            // and GetString("fr") returns null.
            res.SetString("fr", "Bonjour", false);

            Assert.AreEqual(1, res.Count);
            Assert.AreEqual("Guten Tag", res.GetString("de"));
            Assert.AreEqual("de", res.GetItem("de").LanguageKey);
            Assert.IsNull(res.GetString("fr"));
        }

        [Test]
        public void LinkLanguageAddsAnEmptyItemPerMissingLanguage()
        {
            LocalizedResource res = new LocalizedResource();
            res.SetString("de", "Hallo");
            Language de = new Language("de", true);
            ObservableCollection<Language> list = new ObservableCollection<Language> { de, new Language("fr", true) };

            res.LinkLanguage(list);
            // The second call adds nothing, since each language already has an item; an item made
            // for a missing language holds an empty string, not null.
            res.LinkLanguage(list);

            Assert.AreEqual(2, res.Count);
            Assert.AreEqual("Hallo", res.GetString("de"));
            // The existing "de" item takes the list's own Language object, not a copy of it.
            Assert.AreSame(de, res.GetItem("de").Language);
            Assert.AreEqual("", res.GetString("fr"));
        }

        [Test]
        public void SyncLanguageTakesTheListsLanguageObjectsById()
        {
            LocalizedResource res = new LocalizedResource();
            res.SetString("de", "Hallo");
            Language de = new Language("de", true);

            // Unlike LinkLanguage, SyncLanguage adds no item for "fr"; it only swaps in the list's
            // Language object with the same Id.
            res.SyncLanguage(new ObservableCollection<Language> { de, new Language("fr", true) });

            Assert.AreEqual(1, res.Count);
            Assert.AreSame(de, res.GetItem("de").Language);
        }

        [Test]
        public void UnlinkLanguageRemovesTheItemsOfTheLanguages()
        {
            LocalizedResource res = new LocalizedResource();
            Language de = new Language("de", true);
            Language fr = new Language("fr", true);
            res.LinkLanguage(new ObservableCollection<Language> { de, fr });

            res.UnlinkLanguage(new ObservableCollection<Language> { fr });

            Assert.AreEqual(1, res.Count);
            Assert.IsNull(res.GetItem("fr"));
            Assert.IsNotNull(res.GetItem("de"));
        }

        [Test]
        public void CloneCopiesTheItemWithItsOwnLanguage()
        {
            LocalizedItem item = new LocalizedItem(new Language("de", true), "Hallo");

            LocalizedItem copy = (LocalizedItem)item.Clone();
            copy.Value = "Servus";

            // The copy gets its own Language object, and its Value can change without touching the
            // original.
            Assert.AreNotSame(item.Language, copy.Language);
            Assert.AreEqual("de", copy.LanguageKey);
            Assert.AreEqual("Hallo", item.Value);
            Assert.AreEqual("Servus", copy.Value);
        }

        [Test]
        public void SerializedResourceReadsBackWithItsTexts()
        {
            LocalizedResource res = new LocalizedResource();
            res.SetString("de", "Hallo");
            res.SetString("fr", "Bonjour");
            MemoryStream stream = new MemoryStream();
            new BinaryFormatter().Serialize(stream, res);
            stream.Position = 0;

            LocalizedResource back = (LocalizedResource)new BinaryFormatter().Deserialize(stream);

            Assert.AreEqual(2, back.Count);
            Assert.AreEqual("Bonjour", back.GetString("fr"));
            Assert.AreEqual(res.GetItem("de").LanguageName, back.GetItem("de").LanguageName);
            // LanguageName reads back equal, while the Language reference comes back null after
            // deserializing.
            Assert.IsNull(back.GetItem("de").Language);
        }
    }
}
