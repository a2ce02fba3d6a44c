/*
 * Stores aquarium water readings (temperature, pH, nitrate, ammonia) in a local SQLite file and
 * reads them back, keyed by a date string. Each method opens its own short-lived connection to the
 * same relative file path, so the methods share no state beyond that file. InitializeDatabase has
 * to run before the other methods, because they expect the Aquarium table to exist. Rows go in
 * through AddValue and come back either as formatted text lines or as Wert objects.
 */
using Microsoft.Data.Sqlite;
using System;
using System.Collections.Generic;

namespace AquaCare.Persistence
{
    public class Datenbank
    {


        public void InitializeDatabase()
        {
            // The path is relative, so the file is resolved against the process working directory,
            // and SQLite creates it there if it is missing.
            using var connection = new SqliteConnection("Data Source=AquaCareDBTest.db");
            connection.Open();

            var tableCommand = connection.CreateCommand();
            // SQLite does not enforce the DECIMAL precision and scale, so values are stored as
            // given. IF NOT EXISTS keeps repeated calls harmless.
            tableCommand.CommandText =
            @"
                CREATE TABLE IF NOT EXISTS Aquarium (
                    Datum TEXT PRIMARY KEY, 
                    Temperatur DECIMAL(4,1), 
                    PH_Wert DECIMAL(2,1),
                    Nitrat DECIMAL(4,1),
                    Ammoniak DECIMAL(3,2)
                );
            ";
            tableCommand.ExecuteNonQuery();
        }

        public void AddValue(DateTime datum, double temperatur, double phWert, double nitrat, double ammoniak)
        {
            using var connection = new SqliteConnection("Data Source=AquaCareDBTest.db");
            connection.Open();

            var insertCommand = connection.CreateCommand();
            insertCommand.CommandText =
            @"
                INSERT INTO Aquarium (Datum, Temperatur, PH_Wert, Nitrat, Ammoniak)
                VALUES ($datum, $temperatur, $phWert, $nitrat, $ammoniak);
            ";
            // ToString uses the current culture's date format at second precision, so two inserts
            // in the same second collide on the Datum primary key and throw.
            insertCommand.Parameters.AddWithValue("$datum", datum.ToString()); 
            insertCommand.Parameters.AddWithValue("$temperatur", temperatur);
            insertCommand.Parameters.AddWithValue("$phWert", phWert);
            insertCommand.Parameters.AddWithValue("$nitrat", nitrat);
            insertCommand.Parameters.AddWithValue("$ammoniak", ammoniak);

            insertCommand.ExecuteNonQuery();
        }

        /// <summary>
        /// No ORDER BY is given, so callers should not rely on row order.
        /// </summary>
        public List<string> GetValues()
        {
            var values = new List<string>();

            using (var connection = new SqliteConnection("Data Source=AquaCareDBTest.db"))
            {
                connection.Open();

                var selectCommand = connection.CreateCommand();
                selectCommand.CommandText = "SELECT Datum, Temperatur, PH_Wert, Nitrat, Ammoniak FROM Aquarium;";

                using (var reader = selectCommand.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        var datum = reader.GetString(0);
                        var temperatur = reader.GetDouble(1);
                        var phWert = reader.GetDouble(2);
                        var nitrat = reader.GetDouble(3);
                        var ammoniak = reader.GetDouble(4);

                        // The numbers are formatted with the current culture, so a reading of 7.5
                        // may appear as "7,5".
                        values.Add($"Datum: {datum}, Temperatur: {temperatur}, PH-Wert: {phWert}, Nitrat: {nitrat}, Ammoniak: {ammoniak}");
                    }
                }
            }

            return values;
        }

        /// <summary>
        /// Reads the same columns as GetValues but keeps them typed. GetDouble throws on a NULL
        /// column, which AddValue never writes.
        /// </summary>
        public List<Wert> GetValuesAsObjects()
        {
            var values = new List<Wert>();
            using (var connection = new SqliteConnection("Data Source=AquaCareDBTest.db"))
            {
                connection.Open();
                var selectCommand = connection.CreateCommand();
                selectCommand.CommandText = "SELECT Datum, Temperatur, PH_Wert, Nitrat, Ammoniak FROM Aquarium";
                selectCommand.Parameters.Clear();

                using var reader = selectCommand.ExecuteReader();
                while (reader.Read())
                {
                    values.Add(new Wert
                    {
                        Datum = reader.GetString(0),
                        Temperatur = reader.GetDouble(1),
                        PHWert = reader.GetDouble(2),
                        Nitrat = reader.GetDouble(3),
                        Ammoniak = reader.GetDouble(4)
                    });
                }
            }
            return values;
        }
    }
}
