/*
 * Registers the report template files that sit beside the executable. Every .rpt file under the
 * program's folder is matched by its file name to a fixed report type id and display name. For
 * each type id with no record in the database yet, a new report row holding the file's bytes and a
 * hash is queued. Both table adapters share one SQL connection from ConnectionManager: the check
 * adapter looks up existing records for one type id at a time, and the report adapter inserts the
 * queued rows in one batch at the end. All state lives in the instance's typed dataset, so rows
 * queued by Verify stay in it after the call returns.
 */
using System;
using System.IO;
using System.Data.SqlClient;
using Cobra.Db;
using Cobra.Conto.Report;
using System.Windows.Forms;

namespace Lorlalia.ReportLoader
{
    /// <summary>
    /// Holds one typed dataset and its two adapters for the lifetime of the instance, and Verify
    /// reuses the same tables each time it runs.
    /// </summary>
    public class CheckReports
    {
        /// <summary>
        /// Two of its tables are used. CheckReport gets the lookup result for one type id and is
        /// filled again for each file. Report collects new rows across the whole scan until the
        /// final Update.
        /// </summary>
        CheckReportsDataSet checkReportsDataSet = new CheckReportsDataSet();
        /// <summary>
        /// Writes the queued Report rows. Its connection is set in Verify, not when the field is
        /// created.
        /// </summary>
        CheckReportsDataSetTableAdapters.ReportTableAdapter reportTableAdapter = new
            CheckReportsDataSetTableAdapters.ReportTableAdapter();

        /// <summary>
        /// Reads the existing report records for a given type id. Only the row count of what it
        /// returns is used.
        /// </summary>
        CheckReportsDataSetTableAdapters.CheckReportTableAdapter checkReportTableAdapter =
            new CheckReportsDataSetTableAdapters.CheckReportTableAdapter();

        /// <summary>
        /// Scans, matches and queues new rows, then saves them all with one Update at the end. An
        /// exception for a single file is swallowed and that file is skipped; an exception from the
        /// final Update is passed on to the caller, and nothing is saved.
        /// </summary>
        public void Verify()
        {
            // The one connection is given to both adapters, so the lookups for each file and the
            // closing insert run against the same database.
            SqlConnection connect = ConnectionManager.GetSqlConnection();
            reportTableAdapter.Connection = connect;
            checkReportTableAdapter.Connection = connect;
            // These are declared outside the loop and keep their values from one file to the next.
            // reportTypeId is reset for each file below, while name is read only right after a
            // case has set it together with a non-zero id.
            int reportTypeId = 0;
            string name = string.Empty;
            string originalName = string.Empty;
            byte[] byteArray = new byte[0];
            // Searches the executable's folder and all of its subfolders. The call comes before
            // the try, so an error while listing the folder reaches the caller directly, and
            // nothing is queued.
            string[] reportFiles = Directory.GetFiles(
                Path.GetDirectoryName(
                    Application.ExecutablePath), "*.rpt", SearchOption.AllDirectories);

            try
            {
                // Each file is handled on its own. An error inside the inner try drops only that
                // file, and the loop goes on to the next one.
                for (int i = 0; i < reportFiles.Length; i++)
                {
                    // Only the bare file name is used for matching, so the folder a template sits
                    // in makes no difference. Files with the same name in different subfolders map
                    // to the same type id.
                    originalName = Path.GetFileName(reportFiles[i]);
                    // Without this reset, an unrecognized file would take the previous file's id
                    // and be registered under it. With the reset, such a file ends with 0 and is
                    // skipped.
                    reportTypeId = 0;
                    try
                    {
                        // C# string switches compare ordinally, so the match is exact and
                        // case-sensitive. "Szamla.rpt" gives id 1 and name "Számla", while
                        // "szamla.rpt" matches no case and is skipped. Several names share one id,
                        // such as the three at 500 and the four at 632.
                        switch (originalName)
                        {
                            case "Folyoszamla.Kivonat.Lako.rpt":
                                reportTypeId = 500;
                                name = "Egyenlegközlő (Folyószámla: lakó)";
                                break;
                            case "Folyoszamla.Kivonat.Lako2.rpt":
                                reportTypeId = 500;
                                name = "Egyenlegközlő_2 (Folyószámla: lakó)";
                                break;
                            case "Folyoszamla.Kivonat.Lako3.rpt":
                                reportTypeId = 500;
                                name = "Egyenlegközlő_3 (Folyószámla: lakó)";
                                break;

                            case "Folyoszamla.Kivonat.Allomany.rpt":
                                reportTypeId = 501;
                                name = "Egyenlegközlő (Folyószámla: állomány)";
                                break;

                            case "Bankkivonat.Lista.rpt":
                                reportTypeId = 502;
                                name = "Bankkivonat napló";
                                break;

                            case "Kimeno.Szamla.Teteles.rpt":
                                reportTypeId = 503;
                                name = "Kimenő számla tételes";
                                break;

                            case "Kimeno.Szamla.Egyenleg.rpt":
                                reportTypeId = 504;
                                name = "Kimenő számla lejárt";
                                break;

                            case "Bejovo.Szamla.Teteles.rpt":
                                reportTypeId = 505;
                                name = "Bejövő számla tételes";
                                break;

                            case "Bejovo.Szamlak.Egyenleg.rpt":
                                reportTypeId = 506;
                                name = "Bejövő számla lejárt";
                                break;

                            case "Penztarjelentes.rpt":
                                reportTypeId = 507;
                                name = "Pénztárjelentés (társasház)";
                                break;

                            case "Konyvelesi.Konrir.Karton.rpt":
                                reportTypeId = 508;
                                name = "Könyvelési kontír karton";
                                break;

                            case "Konyvelesi.Kontir.Kivonat.rpt":
                                reportTypeId = 509;
                                name = "Könyvelési kivonat";
                                break;

                            case "Afa.Teteles.rpt":
                                reportTypeId = 510;
                                name = "ÁFA tételes lista (társasház)";
                                break;

                            case "Afa.Osszesito.rpt":
                                reportTypeId = 511;
                                name = "ÁFA összesítő lista (társasház)";
                                break;

                            case "Folyoszamla.Kivonat.Tulajdonos.rpt":
                                reportTypeId = 512;
                                name = "Egyenlegközlő (Folyószámla: tulajdonos)";
                                break;

                            case "Naplofokonyv.Naplo.rpt":
                                reportTypeId = 513;
                                name = "Naplófőkönyv napló lista";
                                break;

                            case "Folyoszamla.Kesedelmi.Kamat.rpt":
                                reportTypeId = 514;
                                name = "Lakó folyószámla késedelmi kamat";
                                break;

                            case "Rezsimegtakaritas.Level.rpt":
                                reportTypeId = 515;
                                name = "Rezsimegtakarítás levél";
                                break;

                            case "Naplofokonyv.Beszamolo.rpt":
                                reportTypeId = 516;
                                name = "Beszámoló (mérleg)";
                                break;

                            case "Fizetesi.Felszolito.rpt":
                                reportTypeId = 540;
                                name = "Fizetési felszólító levél";
                                break;

                            case "Kintlevoseg.Kesedelmi.Kamat.rpt":
                                reportTypeId = 541;
                                name = "Késedelmi kamat levél";
                                break;

                            case "Beszamolo.rpt":
                                reportTypeId = 542;
                                name = "Beszámoló";
                                break;

                            case "Kotelezettseg.Kontrolling.Forras.Tipus.rpt":
                                reportTypeId = 632;
                                name = "Kontrolling forrás tipus";
                                break;

                            case "Kotelezettseg.Kontrolling.Gyujto.rpt":
                                reportTypeId = 632;
                                name = "Kontrolling gyűjtő";
                                break;

                            case "Kotelezettseg.Kontrolling.Ktsg.Csoport.rpt":
                                reportTypeId = 632;
                                name = "Kontrolling ktsg csoport";
                                break;

                            case "Kotelezettseg.Kontrolling.Ktsg.Tipus.rpt":
                                reportTypeId = 632;
                                name = "Kontrolling ktsg tipus";
                                break;

                            case "Kotelezettseg.Nyilvantartas.rpt":
                                reportTypeId = 631;
                                name = "Kötelezettség vállalás nyilv. lista";
                                break;

                            case "Szerzodes.rpt":
                                reportTypeId = 560;
                                name = "Szerződés sablon";
                                break;

                            case "Szerzodes.Teteles.rpt":
                                reportTypeId = 561;
                                name = "Szerződés tételes lista";
                                break;

                            case "Szamla.rpt":
                                reportTypeId = 1;
                                name = "Számla";
                                break;

                            case "Tarolasi.jegy.rpt":
                                reportTypeId = 520;
                                name = "Tárolási jegy (Service)";
                                break;

                            case "Munkalap.rpt":
                                reportTypeId = 521;
                                name = "Szervíz munkalap";
                                break;

                            case "Munkalap.Elszamolas.rpt":
                                reportTypeId = 522;
                                name = "Szervíz munkalap elszámolás";
                                break;

                            case "Munkalap.Kiszallasos.rpt":
                                reportTypeId = 523;
                                name = "Szervíz munkalap kiszállásos (térképpel)";
                                break;

                            case "Termek.Leltar.rpt":
                                reportTypeId = 524;
                                name = "Leltárlista";
                                break;

                            case "Termek.Karton.rpt":
                                reportTypeId = 525;
                                name = "Termék karton";
                                break;

                            case "Szamla.AFA.rpt":
                                reportTypeId = 526;
                                name = "Számla ÁFA lista";
                                break;

                            case "Szamla.Kiegyenlites.rpt":
                                reportTypeId = 527;
                                name = "Számla kiegyenlítés lista";
                                break;

                            case "Raktarbizonylat.rpt":
                                reportTypeId = 528;
                                name = "Raktárbizonylat";
                                break;

                            case "Munkaido.Kimutatas.rpt":
                                reportTypeId = 529;
                                name = "Munkaidő elszámolás";
                                break;

                            case "Bejovo.Szamla.Afa.rpt":
                                reportTypeId = 530;
                                name = "Bejövő számla ÁFA lista";
                                break;

                            case "Szamla.Fizetett.rpt":
                                reportTypeId = 531;
                                name = "Számla fizetés szerinti lista";
                                break;

                            case "Berles.SzallitoLevel.rpt":
                                reportTypeId = 650;
                                name = "Bérleti ügylet szállítólevél";
                                break;

                            case "Berles.Ajanlat.rpt":
                                reportTypeId = 651;
                                name = "Bérleti ügylet ajánlat";
                                break;

                            case "Nemzetkozi.SzallitoLevel.rpt":
                                reportTypeId = 652;
                                name = "Bérleti ügylet EKAER szállítólevél";
                                break;

                            case "Kerdoiv.Ures.rpt":
                                reportTypeId = 580;
                                name = "Üres kérdőív";
                                break;

                            case "Kerdoiv.Kitoltott.rpt":
                                reportTypeId = 581;
                                name = "Kitöltött kérdőív";
                                break;

                            case "Grafikonos.Kiertekeles.rpt":
                                reportTypeId = 582;
                                name = "Kérdőív grafikonos kiértékelés";
                                break;

                            case "IktatoKonyv.rpt":
                                reportTypeId = 590;
                                name = "Iktatőkönyv";
                                break;

                            case "PostaKonyv.rpt":
                                reportTypeId = 591;
                                name = "Postakönyv";
                                break;

                            case "PostaKonyvErtekNelkul.rpt":
                                reportTypeId = 591;
                                name = "Postakönyv (érték nélkül)";
                                break;

                            // This name maps to 0, so it takes the same skip path as a file that
                            // matches no case at all.
                            case "xx.rpt":
                                reportTypeId = 0;
                                name = "";
                                break;

                            case "Szemely.Szerinti.Kimutatas.rpt":
                                reportTypeId = 610;
                                name = "Feladat személy szerinti kimutatás";
                                break;

                            case "Partner.Szerinti.Kimutatas.rpt":
                                reportTypeId = 611;
                                name = "Feladat partner szerinti kimutatás";
                                break;

                            case "Feladat.Szerinti.Kimutatas.rpt":
                                reportTypeId = 612;
                                name = "Feladat szerinti kimutatás";
                                break;

                            case "Feladat.Eroforras.Kiertekeles.rpt":
                                reportTypeId = 613;
                                name = "Feladat erőforrás kiértékelés";
                                break;

                            case "Teljesites.Igazolas.rpt":
                                reportTypeId = 614;
                                name = "Feladat teljesítés igazolás";
                                break;

                            case "Gepjarmu.Adatlap.rpt":
                                reportTypeId = 600;
                                name = "Gépjármű Adatlap";
                                break;

                            case "Gepjarmu.Teteles.rpt":
                                reportTypeId = 601;
                                name = "Gépjűrmű nyilvántartási lista";
                                break;

                            case "Utnyilvantartas.rpt":
                                reportTypeId = 602;
                                name = "Utnyilvántartás";
                                break;

                            case "Gepjarmu.Berleti.Dij.rpt":
                                reportTypeId = 603;
                                name = "Bérleti díj lista";
                                break;

                            case "Gepjarmu.Lizing.Dij.rpt":
                                reportTypeId = 604;
                                name = "Lízing díj lista";
                                break;

                            case "Szamviteli.Bizonylat.rpt":
                                reportTypeId = 620;
                                name = "Tagdíj számviteli bizonylat";
                                break;

                            case "Tag.Egyenleg.rpt":
                                reportTypeId = 621;
                                name = "Tagdíj egyenlegközlő lista";
                                break;

                            case "Elolegszamla.Ellenorzes.rpt":
                                reportTypeId = 660;
                                name = "Előleg számla ellenőrzés";
                                break;
                        }

                        // Zero means the file is not registered. Every case that sets a non-zero
                        // id also sets a name, so name belongs to the current file whenever this
                        // branch runs.
                        if (reportTypeId != 0)
                        {
                            // The lookup goes to the database, not to the Report table in memory,
                            // so rows queued earlier in this scan are not seen here. A second file
                            // that maps to the same id is also queued when the database has no
                            // record for that id. Examples are another of the names at 632, or a
                            // copy with the same name in a subfolder.
                            checkReportTableAdapter.Fill(checkReportsDataSet.CheckReport, reportTypeId);

                            // Any existing record for the type id, whatever its name or version,
                            // is enough to leave this file alone. Only an empty result leads to
                            // registration.
                            if (checkReportsDataSet.CheckReport.Rows.Count == 0)
                            {
                                // NewReportRow creates a row with the table's schema that is not
                                // yet in the table. It takes part in the Update only after
                                // AddReportRow below.
                                CheckReportsDataSet.ReportRow rep = checkReportsDataSet.Report.NewReportRow();

                                // A new record starts enabled, not generated and not bilingual, at
                                // version 1. OriginalName keeps the file name used for matching,
                                // for example "Szamla.rpt", so the record can be traced back to
                                // its file.
                                rep.Kind = 1;
                                rep.IsGenerated = false;
                                rep.IsEnabled = true;
                                rep.Name = name;
                                rep.ReportTypeId = reportTypeId;
                                rep.IsBilingual = false;
                                rep.ReportFile = byteArray;
                                rep.OriginalName = originalName;
                                rep.Version = 1;
                                // Reads the whole file into memory. This value replaces the empty
                                // array assigned above and is the one that is stored and hashed.
                                // It has to be set before the hash is calculated, because the hash
                                // reads rep.ReportFile.
                                rep.ReportFile = File.ReadAllBytes(reportFiles[i]);

                                ReportUtils repUtils = new ReportUtils();

                                string localizedText = string.Empty;

                                // A typed row's property getter throws on a null column by
                                // default, so the null check comes first. When the column is null,
                                // the hash uses an empty string for the text.
                                if (!rep.IsLocalizedTextNull())
                                    localizedText = rep.LocalizedText;

                                // The hash covers the file bytes together with the localized text.
                                // It is fixed at the moment the row is built, from whatever those
                                // two hold then.
                                rep.Hash = repUtils.CalculateReportHash(rep.ReportFile, localizedText);
                                repUtils = null;
                                // Adding the row puts it in the Added state. Nothing reaches the
                                // database until the Update after the loop.
                                checkReportsDataSet.Report.AddReportRow(rep);
                            }
                        }
                    }
                    catch (Exception x)
                    {
                    }
                }

                // A single Update inserts every queued row. If it throws, the outer catch passes
                // the error on and none of the templates found in this scan are saved.
                reportTableAdapter.Update(checkReportsDataSet.Report);
            }
            catch (Exception x)
            {
                // A throw without an operand rethrows the same exception with its stack trace
                // intact. Rows added before the failure stay in the instance's Report table, so
                // calling Verify again on the same object passes them to Update again. After a
                // successful Update the adapter accepts the changes, so the same rows are not
                // inserted a second time.
                throw;
            }
        }
    }
}
