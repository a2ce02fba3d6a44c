/*
 * Stores water measurements in a local SQLite file and reads them back, either as display strings
 * or as Wert objects. InitializeDatabase has to run before the other methods, because they expect
 * the Werte table to exist. Each method opens its own connection and disposes of it before
 * returning, so no connection or state is shared between calls beyond the connection string.
 */
using Microsoft.Data.Sqlite;
using System;
using System.Collections.Generic;

namespace AquaCare.Persistence
{
    public class Datenbank
    {
        /// <summary>
        /// This is a relative file name, so the database file is resolved against the process's
        /// current working directory. By default, opening it creates the file if it does not exist.
        /// </summary>
        private const string ConnectionString = "Data Source=AquaCare.db";

        /// <summary>
        /// Because of IF NOT EXISTS, this can be called repeatedly; an existing table is left
        /// unchanged even if its columns differ.
        /// </summary>
        public void InitializeDatabase()
        {
            using (var connection = new SqliteConnection(ConnectionString))
            {
                connection.Open();

                // Tabelle anlegen, falls noch nicht vorhanden
                string createTableQuery = @"
                    CREATE TABLE IF NOT EXISTS Werte (
                        ID INTEGER PRIMARY KEY AUTOINCREMENT,
                        Datum TEXT NOT NULL,
                        Temperatur REAL NOT NULL,
                        PHWert REAL NOT NULL,
                        Nitrat REAL NOT NULL,
                        Ammoniak REAL NOT NULL
                    );";

                using (var command = new SqliteCommand(createTableQuery, connection))
                {
                    command.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// The date is stored as yyyy-MM-dd text, so the time of day is dropped: two readings taken
        /// on the same day get the same Datum.
        /// </summary>
        public void AddValue(DateTime datum, double temperatur, double phWert, double nitrat, double ammoniak)
        {
            using (var connection = new SqliteConnection(ConnectionString))
            {
                connection.Open();

                string insertQuery = @"
                    INSERT INTO Werte (Datum, Temperatur, PHWert, Nitrat, Ammoniak)
                    VALUES (@Datum, @Temperatur, @PHWert, @Nitrat, @Ammoniak);";

                using (var command = new SqliteCommand(insertQuery, connection))
                {
                    // Zero-padded year-month-day text sorts alphabetically in date order, which is
                    // what lets GetValuesAsObjects use ORDER BY on this TEXT column.
                    command.Parameters.AddWithValue("@Datum", datum.ToString("yyyy-MM-dd"));
                    command.Parameters.AddWithValue("@Temperatur", temperatur);
                    command.Parameters.AddWithValue("@PHWert", phWert);
                    command.Parameters.AddWithValue("@Nitrat", nitrat);
                    command.Parameters.AddWithValue("@Ammoniak", ammoniak);

                    command.ExecuteNonQuery();
                }
            }
        }

        public List<string> GetValues()
        {
            List<string> values = new List<string>();

            using (var connection = new SqliteConnection(ConnectionString))
            {
                connection.Open();

                // There is no ORDER BY here, so the order of rows is left to SQLite.
                string selectQuery = "SELECT Datum, Temperatur, PHWert, Nitrat, Ammoniak FROM Werte;";

                using (var command = new SqliteCommand(selectQuery, connection))
                using (var reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        string datum = reader.GetString(0);
                        double temperatur = reader.GetDouble(1);
                        double phWert = reader.GetDouble(2);
                        double nitrat = reader.GetDouble(3);
                        double ammoniak = reader.GetDouble(4);

                        // The numbers are formatted with the current culture, so 7.5 may appear as
                        // "7,5" under a German locale.
                        string eintrag =
                            $"Datum: {datum}, Temperatur: {temperatur}°C, " +
                            $"pH-Wert: {phWert}, Nitrat: {nitrat} mg/L, " +
                            $"Ammoniak: {ammoniak} mg/L";

                        values.Add(eintrag);
                    }
                }
            }

            return values;
        }

        public List<Wert> GetValuesAsObjects()
        {
            List<Wert> werte = new List<Wert>();

            using (var connection = new SqliteConnection(ConnectionString))
            {
                connection.Open();

                // Rows that share the same date have no defined order relative to one another.
                string selectQuery = "SELECT Datum, Temperatur, PHWert, Nitrat, Ammoniak FROM Werte ORDER BY Datum ASC;";

                using (var command = new SqliteCommand(selectQuery, connection))
                using (var reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        // GetDouble needs no null check because every measurement column is
                        // declared REAL NOT NULL.
                        werte.Add(new Wert
                        {
                            Datum = reader.GetString(0),
                            Temperatur = reader.GetDouble(1),
                            PHWert = reader.GetDouble(2),
                            Nitrat = reader.GetDouble(3),
                            Ammoniak = reader.GetDouble(4)
                        });
                    }
                }
            }

            return werte;
        }
    }
}
