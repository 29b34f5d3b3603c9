/*
 * Tests for BackendManager: the per-user store read back through its typed lists and raw Store
 * calls, dispensing a prescription into the archive of dispensed drugs, the PDF address carrying
 * an RSA-encrypted tax code, unpacking downloaded prescriptions after a login, and fetching a
 * single document. Tests that need a running app or a logged-in user first call Start or LoggedIn
 * from the statically imported Phone class. The dispensing test builds its lists in memory and
 * needs neither.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using Newtonsoft.Json.Linq;
using RentaZa.Backend;
using RentaZa.BusinessObjects;
using Xunit;
using static RentaZa.Tests.Phone;

namespace RentaZa.Tests
{
	public class BackendTests
	{
		/// <summary>
		/// The 16-character tax code that keys every per-user value these tests store and read.
		/// </summary>
		const string User = "RSSMRA80A01H501U";

		[Fact]
		public void StoredListsReadBackAndShortTextsCountAsEmpty()
		{
			Start();
			var drug = new Farmaco { AIC = "012745093", DescrizioneAIC = "TACHIPIRINA", CodiceGruppoDiEquivalenza = "N02BE01", DataUltimoAcquisto = "03 12 2026", Quantita = 2, Prezzo = 3.5m };
			var prescription = new Prescrizione { NumeroRicetta = "050A00206977741", NRE = "050A00206977741", Stato = "DISPONIBILE", DataPrescrizione = new DateTime(2026, 12, 10) };
			prescription.Farmaci.Add(drug);
			BackendManager.SetPrescrizioni(new List<Prescrizione> { prescription }, User);
			BackendManager.SetFarmaciErogati(new List<Farmaco> { drug }, User);
			var read = BackendManager.GetPrescrizioni(User).Single();
			Assert.Equal(new DateTime(2026, 12, 10), read.DataPrescrizione);
			Assert.Equal("TACHIPIRINA", read.Farmaci.Single().DescrizioneAIC);
			Assert.Equal(3.5m, BackendManager.GetFarmaciErogati(User).Single().Prezzo);

			// Raw texts written straight into the store under the same keys the typed setters use.
			// Both must read back as empty lists, even the one holding a drug entry. The test name
			// puts this down to their shortness.
			Store.Set("prescrizioni", "[]", User);
			Store.Set("farmacierogati", "[{\"AIC\":\"1\"}]", User);
			Assert.Empty(BackendManager.GetPrescrizioni(User));
			Assert.Empty(BackendManager.GetFarmaciErogati(User));

			// A DateTime with a time part must survive the JSON round trip through Store
			// unchanged.
			var when = new DateTime(2026, 12, 1, 10, 30, 0);
			Store.Set("ITI67_Date", when, User);
			Assert.Equal(when, Store.Get<DateTime>("ITI67_Date", User));
		}

		[Fact]
		public void DispensingReplacesTheDrugWithTheSameKey()
		{
			var old = new Farmaco { AIC = "1", CodiceGruppoDiEquivalenza = "G", DataUltimoAcquisto = "01 11 2026" };
			var other = new Farmaco { AIC = "1", CodiceGruppoDiEquivalenza = "H", DataUltimoAcquisto = "01 11 2026" };
			var archive = new List<Farmaco> { old, other };
			var prescription = new Prescrizione { NumeroRicetta = "N1" };
			prescription.Farmaci.Add(new Farmaco { AIC = "1", CodiceGruppoDiEquivalenza = "G", DataUltimoAcquisto = "prescritto" });
			prescription.Farmaci.Add(new Farmaco { AIC = "2", CodiceGruppoDiEquivalenza = "G", DataUltimoAcquisto = "prescritto" });
			var prescriptions = new List<Prescrizione> { prescription };

			// Trace: the archive holds (AIC 1, group G) and (AIC 1, group H), and prescription N1
			// holds (1, G) and (2, G). Dispensing N1 on 05 12 2026 removes N1 from the list. It
			// replaces (1, G) in place at index 0 with the new date, keeps (1, H) as the same
			// object because its group differs, and appends (2, G), giving 3 entries.
			BackendManager.ErogaDaWorkflowDocument(prescriptions, archive, "N1", "05 12 2026");

			Assert.Empty(prescriptions);
			Assert.Equal(3, archive.Count);
			Assert.Equal("05 12 2026", archive[0].DataUltimoAcquisto);
			Assert.Same(other, archive[1]);
			Assert.Equal(new[] { "05 12 2026", "01 11 2026", "05 12 2026" }, archive.Select(f => f.DataUltimoAcquisto));
			Assert.Contains(prescription.Farmaci[0], archive, new FarmacoComparer());
		}

		[Fact]
		public void ThePdfAddressCarriesTheTaxCodeEncryptedForTheServer()
		{
			// The cf parameter is the last one in the address. It is URL-unescaped, Base64-decoded
			// and decrypted with PKCS#1 v1.5 padding using the private key in data/fse.key, and
			// must give back the plain tax code.
			var address = BackendManager.RVE21_GetPDFPrescriptionRequest("050A00206977741", User);
			var cf = Uri.UnescapeDataString(address.Substring(address.IndexOf("&cf=") + 4));
			var key = RSA.Create();
			key.ImportFromPem(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "data", "fse.key")));
			Assert.Equal(User, Encoding.ASCII.GetString(key.Decrypt(Convert.FromBase64String(cf), RSAEncryptionPadding.Pkcs1)));
			var pdf = Get(address);
			Assert.Equal("application/pdf", pdf.Content.Headers.ContentType.MediaType);
			// A request made with a different tax code must be refused by the server with 403.
			Assert.Equal(System.Net.HttpStatusCode.Forbidden, Get(BackendManager.RVE21_GetPDFPrescriptionRequest("050A00206977741", "VRKTCE56C64C896Q")).StatusCode);
		}

		[Fact]
		public void UnpackingKeepsActivePrescriptionsAndArchivesTheDispensedOnes()
		{
			LoggedIn();
			var prescriptions = BackendManager.GetPrescrizioni(User);
			// Each entry becomes "NRE:Stato" and is sorted, so the check does not depend on
			// download order.
			Assert.Equal(new[] { "050A00206977741:DISPONIBILE", "050A00414054760:IN_CARICO" }, prescriptions.Select(p => p.NRE + ":" + p.Stato).OrderBy(s => s));
			var first = prescriptions.Single(p => p.NRE == "050A00206977741");
			Assert.Equal("013", first.CodiceEsenzione);
			Assert.Equal("13", first.NotaAIFA);
			Assert.Equal(new[] { "026608010", "034329017" }, first.Farmaci.Select(f => f.AIC));
			Assert.Equal("1", first.Farmaci[1].CodiceNonSostituibilita);
			// The dispensed drugs carry a date ten days before today in "dd MM yyyy" form, so the
			// expected value is computed at run time.
			var dispensed = DateTime.Today.AddDays(-10).ToString("dd MM yyyy");
			Assert.Equal(new[] { "012745093:" + dispensed, "026608010:" + dispensed }, BackendManager.GetFarmaciErogati(User).Select(f => f.AIC + ":" + f.DataUltimoAcquisto).OrderBy(s => s));
		}

		[Fact]
		public void ADocumentWithoutItsExemptionSectionIsNotAdded()
		{
			LoggedIn();
			var prescription = new Prescrizione();
			// The two addresses differ only in the id segment before the '^'. The NRE after it is
			// the same in both.
			var dispensation = "http://toolkit.ehealth.example:8050/RetrieveDoc?id=2.16.840.1.113883.2.9.4.3.9^050A00512345678";
			var prescriptionDoc = "http://toolkit.ehealth.example:8050/RetrieveDoc?id=2.16.840.1.113883.2.9.4.3.8^050A00512345678";
			// The first document is not added (false). The second is added (true) and fills the
			// prescription's NRE from the part of the id after '^'.
			Assert.False(BackendManager.RecuperaDocumento(prescription, new List<Farmaco>(), "EROGATA", dispensation, User).Result);
			Assert.True(BackendManager.RecuperaDocumento(prescription, new List<Farmaco>(), "EROGATA", prescriptionDoc, User).Result);
			Assert.Equal("050A00512345678", prescription.NRE);
		}
	}
}
