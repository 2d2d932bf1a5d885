/*
 * Reads, saves, locks, lists and deletes the descompuestos of a presupuesto by combining a
 * per-presupuesto PardescoDataBase row with one of two kinds of row. When Tipo is "1" that is a
 * chapter row (DescompDataBase, keyed by CodigoUnidadObra); for any other Tipo it is a
 * parent-child link row (Pardesc4DataBase, keyed by CodigoSubdescompuesto). Write and update save
 * both rows in one transaction. Delete counts how many chapter and link rows reference the code,
 * and cascades to children and shared data only when exactly one reference exists. Cost changes
 * are pushed up through parent links recursively. Most failures are rolled back where a
 * transaction was opened and rethrown as OrathorException.
 */
using System;


using VelvoRia.Persistence.PresupuestosObra.Presupuestos;
using VelvoRia.Persistence;

using VelvoRia.Core.Util;
using VelvoRia.Core.PresupuestosObra.Mediciones;
using VelvoRia.Utils.Enums;
using System.Collections.Generic;

namespace VelvoRia.Core.PresupuestosObra.Presupuestos
{
    internal partial class PresupuestoController : Util.BaseController
    {
        /// <summary>
        /// Read a specific bbd record from the database
        /// </summary>
        /// <param name="sObrCod">obra code</param>
        /// <param name="sTPreCod">presupuesto code</param>
        /// <param name="sCapCod">capitulo code</param>
        /// <param name="sParDesCod">descompuesto code</param>
        /// <returns>a descompuesto object</returns>
        public Descompuesto readDescompuesto(string sObrCod, string sTPreCod, string sCapCod, string sParDesCod)
        {
            // Both records must be found for a result. A missing record in either table yields
            // null rather than an exception.
            try
            {
                #region descompuesto

                // The Pardesco row is keyed only by obra, presupuesto and code, with no chapter,
                // so it holds data shared by every chapter that uses this code.
                PardescoDataBase pardesco = new PardescoDataBase(dataBaseAccess);
                pardesco.setObrCod(sObrCod);
                pardesco.setTPreCod(sTPreCod);
                pardesco.setPardesCod(sParDesCod);

                // If the read fails the method returns before the chapter table is touched, so a
                // code with no Pardesco row is treated as nonexistent even if a chapter row
                // exists.
                if (!pardesco.read())
                {
                    return null;
                }

                // The chapter row adds the capítulo to the key, so the same code read under a
                // different chapter gives a different row.
                DescompDataBase descomp = new DescompDataBase(dataBaseAccess);
                descomp.setObrCod(sObrCod);
                descomp.setTpreCod(sTPreCod);
                descomp.setCapCod(sCapCod);
                descomp.setPardesCod(sParDesCod);

                // read2 is the lookup used here for the chapter-specific row; when it finds
                // nothing, null is returned just as for a missing Pardesco row.
                if (!descomp.read2())
                {
                    return null;
                }

                // The two-argument conversion merges the chapter row and the shared Pardesco row
                // into one business object.
                return objectDataBaseToObject(descomp, pardesco);
                #endregion
            }
            catch (Persistence.PersistenceException ex)
            {
                // Persistence errors and any other exception are both wrapped in OrathorException
                // with the original as inner exception, so callers only need to catch one type.
                throw new OrathorException(ex.Message, ex);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Overload that reads from readMdescom by the two given codes and converts that single
        /// record. It has no try block, so exceptions from those calls propagate unchanged.
        /// </summary>
        public Descompuesto readDescompuesto(string sMaeUniBDat, string sMaeDesCod)
        {
            return objectDataBaseToObject(readMdescom(sMaeUniBDat, sMaeDesCod));
        }


        /// <summary>
        /// Service to know is a business object is valid
        /// </summary>
        /// <param name="descompuesto">descompuesto object</param>
        /// <returns>true is the objecto is valid</returns>
        public bool isValidDescompuesto(Descompuesto descompuesto)
        {
            // Delegates entirely to the object's own IsValid. A null argument throws before any
            // database work.
            return descompuesto.IsValid();
        }

        /// <summary>
        /// Update an specific bbd record tosave into the database
        /// </summary>
        /// <param name="descompuesto">descompuesto to save</param>
        public void updateDescompuesto(Descompuesto descompuesto)
        {
            // An invalid object never opens a transaction; the else branch throws an
            // OrathorException with no message.
            if (isValidDescompuesto(descompuesto))
            {
                #region Update in one transaction
                try
                {
                    // The line row and the Pardesco row are written under one transaction, so a
                    // failure in either undoes both.
                    getInstance().beginTransaction();
                    
                    // Tipo "1" updates the chapter row; every other Tipo value, not just "2",
                    // updates the Pardesc4 link row instead.
                    if (descompuesto.Tipo == "1")
                    {
                        DescompDataBase dataBaseDescomp = objectToObjectDataBase(descompuesto);
                        dataBaseDescomp.update();
                    }
                    else
                    {
                        Pardesc4DataBase dataBaseDescomp4 = objectToObjectDataBase4(descompuesto);
                        dataBaseDescomp4.update();
                    }    

                    //Debe de existir siempre
                    PardescoDataBase dataBasePardesco = objectToObjectDataBase2(descompuesto);
                    // For subdescompuestos the Pardesco key must be the child's own code, so the
                    // code set by objectToObjectDataBase2 is replaced by CodigoSubdescompuesto.
                    // Tipo values other than "1" and "2" keep the original code.
                    if (descompuesto.Tipo == "2")
                    {
                        dataBasePardesco.setPardesCod(descompuesto.CodigoSubdescompuesto);
                    }
                    // Upsert. The Pardesco row is updated if present and inserted otherwise, so an
                    // update never fails just because this shared row is missing.
                    if (dataBasePardesco.exists())
                    {
                        dataBasePardesco.update();
                    }
                    else
                    {
                        dataBasePardesco.write();
                    }


                    // PersistenceState becomes PERSISTENT only after a successful commit. On
                    // failure the object keeps its previous state.
                    getInstance().commitTransaction();
                    descompuesto.PersistenceState = PersistenceStateEnum.PERSISTENT;
                }
                catch (Persistence.PersistenceException ex)
                {
                    // Rollback happens before rethrowing so no partial update of the line or
                    // Pardesco row survives.
                    getInstance().rollbackTransaction();
                    throw new OrathorException(ex.Message, ex);
                }
                catch (Exception ex)
                {
                    getInstance().rollbackTransaction();
                    throw new OrathorException(ex.Message, ex);
                }
                #endregion
            }
            else
            {
                // Reached only when IsValid returns false. Nothing has been written at that point.
                throw new OrathorException();
            }
        }

        /// <summary>
        /// Writes an specific bbd record tosave into the database
        /// </summary>
        /// <param name="descompuesto">descompuesto to save</param>
        public void writeDescompuesto(Descompuesto descompuesto)
        {
            // Same validation gate as updateDescompuesto: invalid objects throw before any
            // transaction starts.
            if (isValidDescompuesto(descompuesto))
            {
                #region Write in one transaction
                try
                {
                    // Unlike update, the Pardesco row is saved before the line row, so it already
                    // exists when the chapter or link row referencing it is inserted.
                    getInstance().beginTransaction();
                    //Debe de existir siempre
                    PardescoDataBase dataBasePardesco = objectToObjectDataBase2(descompuesto);
                    // Subdescompuestos store their Pardesco row under their own code instead of
                    // the code from objectToObjectDataBase2.
                    if (descompuesto.Tipo == "2")
                    {
                        dataBasePardesco.setPardesCod(descompuesto.CodigoSubdescompuesto);
                    }
                    // Upsert: an existing Pardesco row for this code is overwritten with the
                    // object's data, which also changes what every other use of the same code
                    // sees.
                    if (dataBasePardesco.exists())
                    {
                        dataBasePardesco.update();
                    }
                    else
                    {
                        dataBasePardesco.write();
                    }

                    // Tipo "1" inserts a chapter row; any other Tipo inserts a Pardesc4 link row.
                    if (descompuesto.Tipo == "1")
                    {
                        DescompDataBase dataBaseDescomp = objectToObjectDataBase(descompuesto);


                        // A line number of 0 means none was assigned. The next number is taken as
                        // the current maximum plus one, for example 6 when the highest existing
                        // line is 5.
                        if (dataBaseDescomp.getPdlNum() == 0)
                        {
                            dataBaseDescomp.setPdlNum(dataBaseDescomp.getMaxNum() + 1);
                            // The generated line number is copied back into the business object so
                            // the caller can address the new row afterwards.
                            descompuesto.CodigoDeLinea = dataBaseDescomp.getPdlNum();
                        }

                        dataBaseDescomp.write();
                    }
                    else
                    {
                        Pardesc4DataBase dataBaseDescomp4 = objectToObjectDataBase4(descompuesto);


                        // Same numbering rule for link rows. An order of 0 becomes the current
                        // maximum order plus one, and that value is stored back into Orden.
                        if (dataBaseDescomp4.getParDesOrden() == 0)
                        {
                            dataBaseDescomp4.setParDesOrden(dataBaseDescomp4.getMaxNum() + 1);
                            descompuesto.Orden = dataBaseDescomp4.getParDesOrden();
                        }

                        dataBaseDescomp4.write();
                    }

                    // Commit covers both the Pardesco upsert and the new line row. After it the
                    // object is marked PERSISTENT.
                    getInstance().commitTransaction();
                    descompuesto.PersistenceState = PersistenceStateEnum.PERSISTENT;
                }
                catch (Persistence.PersistenceException ex)
                {
                    // Any failure rolls back the whole write, including a Pardesco row that was
                    // just inserted.
                    getInstance().rollbackTransaction();
                    throw new OrathorException(ex.Message, ex);
                }
                catch (Exception ex)
                {
                    getInstance().rollbackTransaction();
                    throw new OrathorException(ex.Message, ex);
                }
                #endregion
            }
            else
            {
                // Thrown without message when IsValid is false.
                throw new OrathorException();
            }
        }



        /// <summary>
        /// Deletes one use of a descompuesto. The shared data and its children go too only when
        /// this is the single place the code is referenced.
        /// </summary>
        public void deleteDescompuesto(Descompuesto descompuesto)
        {
            try
            {
                // All deletions, including those from recursive calls for children, run after this
                // beginTransaction. Each recursive call issues its own begin/commit pair inside
                // the outer one.
                getInstance().beginTransaction();

                // The code that identifies the record depends on the kind: the unit code for
                // chapter rows (Tipo "1"), the subdescompuesto code otherwise.
                string sCodigo = descompuesto.Tipo == "1" ? descompuesto.CodigoUnidadObra : descompuesto.CodigoSubdescompuesto;

                DescompDataBaseContainer descomps = new DescompDataBaseContainer(dataBaseAccess);
                // Loads every chapter row that references this code, across all chapters of the
                // presupuesto.
                descomps.readReferenciasDescompuesto(descompuesto.Obra, descompuesto.Presupuesto, sCodigo);

                Pardesc4DataBaseContainer pardesc4 = new Pardesc4DataBaseContainer(dataBaseAccess);
                // Loads every link row where this code appears as child.
                pardesc4.readReferenciasHijo(descompuesto.Obra, descompuesto.Presupuesto, sCodigo);


                //Sólo habrá referencias si sólo es hijo de un descompuesto, en este caso habrá que borrar todo
                //lo que pueda colgar de él
                if ((descomps.Count == 1 && pardesc4.Count == 0)
                    ||
                    (descomps.Count == 0 && pardesc4.Count == 1))
                {
                    //Hacemos un borrrado recursivo
                    BusinessContainer<Descompuesto> descompsHijo = readDescompuestosDeDescompuesto(descompuesto);
                    // Children are built by readDescompuestosDeDescompuesto with Tipo "2", so each
                    // child deletion removes its link row and cascades further only if that child
                    // also has exactly one reference.
                    foreach (Descompuesto descompHijo in descompsHijo)
                    {
                        deleteDescompuesto(descompHijo);
                    }

                }



                #region Mediciones
                // Chapter rows first have their mediciones units for this obra, presupuesto,
                // chapter, contract and code removed, then the chapter row itself is deleted.
                if (descompuesto.Tipo == "1")
                {
                    UnidadesDataBaseContainer unidmd = new UnidadesDataBaseContainer(dataBaseAccess);
                    unidmd.readUnidadesMedicionDescompuesto(descompuesto.Obra, descompuesto.Presupuesto, descompuesto.Capitulo, descompuesto.Contrato, sCodigo);
                    unidmd.delete();

                    DescompDataBase descomp = new DescompDataBase(dataBaseAccess);
                    descomp.setObrCod(descompuesto.Obra);
                    descomp.setTpreCod(descompuesto.Presupuesto);
                    descomp.setCapCod(descompuesto.Capitulo);
                    descomp.setPardesCon(descompuesto.Contrato);
                    descomp.setPardesCod(sCodigo);
                    descomp.delete();
                }
                else
                {
                    // Subdescompuestos only lose their link row, identified by parent code and
                    // child code.
                    Pardesc4DataBase pardescom4 = new Pardesc4DataBase(dataBaseAccess);
                    pardescom4.setObrCod(descompuesto.Obra);
                    pardescom4.setTPreCod(descompuesto.Presupuesto);
                    pardescom4.setParDesCoP(descompuesto.CodigoPadreSubdescompuesto);
                    pardescom4.setParDesCoH(sCodigo);
                    pardescom4.delete();

                }
                #endregion
                // The reference counts were taken before any deletion, so they still describe the
                // state at entry. With one chapter use and no link, or one link and no chapter
                // use, the shared data is removed. Two uses of any kind (for example counts 2 and
                // 0, or 1 and 1) leave it in place, as do zero uses.
                if ((descomps.Count == 1 && pardesc4.Count == 0)
                    ||
                    (descomps.Count == 0 && pardesc4.Count == 1))
                {
                    // Removes the indirect rows, the unitarios and the Pardesco row for this code.
                    // This runs after the line row is gone.
                    deleteParticularDescompuesto(descompuesto.Obra, descompuesto.Presupuesto, sCodigo);
                }

                // The business object is flagged as deleted before the commit. If the commit
                // itself throws, the flag stays set even though the transaction is rolled back.
                descompuesto.setDeleted();

                getInstance().commitTransaction();

            }
            catch (Persistence.PersistenceException ex)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(ex.Message, ex);
            }
            catch (OrathorException ex)
            {
                // An OrathorException from a recursive call or helper is rethrown as is, not
                // wrapped again, after the rollback.
                getInstance().rollbackTransaction();
                throw ex;
            }
            catch (Exception ex)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Removes the data that exists once per code in a presupuesto. It runs inside the caller's
        /// transaction and has no try block, so its failures reach the caller's rollback.
        /// </summary>
        private void deleteParticularDescompuesto(string sObrCod, string sTPreCod, string sParDesCod)
        {
            #region Button Indirectos
            Pardesc1DataBaseContainer pardesc1Indirecto = new Pardesc1DataBaseContainer(dataBaseAccess);
            // Removes all Pardesc1 rows for this code in one container call.
            pardesc1Indirecto.delete(sObrCod, sTPreCod, sParDesCod);

            #endregion
            #region unitarios
            // Each unitario is deleted through deleteUnitario, so its own deletion rules apply,
            // rather than through a bulk delete.
            BusinessContainer<Unitario> unitarios = readUnitariosDeDescompuesto(sObrCod, sTPreCod, sParDesCod);
            foreach (Unitario unitario in unitarios)
            {
                deleteUnitario(unitario);
            }
            #endregion

            #region pardesco
            PardescoDataBase pardesco = new PardescoDataBase(dataBaseAccess);
            pardesco.setObrCod(sObrCod);
            pardesco.setTPreCod(sTPreCod);
            pardesco.setPardesCod(sParDesCod);
            // The existence check lets this run even when no Pardesco row was ever written for the
            // code.
            if (pardesco.exists())
            {
                pardesco.delete();
            }
            #endregion
        }

        /// <summary>
        /// Tries to lock the chapter row of a descompuesto and returns SUCCEED, LOCKED_RECORD or
        /// UNEXISTENT_RECORD; bUpdate is not read.
        /// </summary>
        public LockingResult lockDescompuesto(Descompuesto descompuesto, bool bUpdate)
        {

            // Every path that does not throw assigns a value, so this default is replaced before
            // the return.
            LockingResult result = default(LockingResult);

            try
            {
                // On success this transaction is neither committed nor rolled back here, so it is
                // still open when the method returns.
                getInstance().beginTransaction();
                DescompDataBase descomp = objectToObjectDataBase(descompuesto);
                PardescoDataBase pardesco = objectToObjectDataBase2(descompuesto);

                // A failed Lock is told apart afterwards: if the row no longer exists the result
                // is UNEXISTENT_RECORD, otherwise someone else holds it.
                if (!descomp.Lock())
                {
                    // The transaction is rolled back before the existence check, so that check
                    // runs outside it.
                    getInstance().rollbackTransaction();

                    // Existence is checked by obra, presupuesto, chapter, contract and unit code,
                    // the same key used for the chapter row.
                    if (!existsDescomp(descompuesto.Obra, descompuesto.Presupuesto, descompuesto.Capitulo, descompuesto.Contrato, descompuesto.CodigoUnidadObra))
                    {
                        result = LockingResult.UNEXISTENT_RECORD;
                    }
                    else
                    {
                        result = LockingResult.LOCKED_RECORD;
                    }
                }
                else
                {
                    result = LockingResult.SUCCEED;
                }
            }
            catch (Persistence.PersistenceException ex)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(ex.Message, ex);
            }
            catch (OrathorException ex)
            {
                getInstance().rollbackTransaction();
                // ORA-00054 is Oracle's resource-busy error, raised when a row lock cannot be
                // taken at once; it is turned into LOCKED_RECORD instead of an exception.
                if (ex.Message.Contains("ORA-00054"))
                {
                    result = LockingResult.LOCKED_RECORD;
                }
                else
                {
                    // Any other OrathorException is wrapped again and rethrown.
                    throw new OrathorException(ex.Message, ex);
                }
            }
            catch (Exception ex)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(ex.Message, ex);
            }

            return result;
        }

        #region List
        /// <summary>
        /// Lists the descompuestos of one chapter, one object per chapter row, each merged with its
        /// Pardesco row.
        /// </summary>
        public BusinessContainer<Descompuesto> readDescompuestosDeCapitulo(string sObrCod, string sTPreCod, string sCapCod)
        {
            try
            {
                DescompDataBaseContainer databol = new DescompDataBaseContainer(dataBaseAccess);

                databol.readDescompuestosDeCapitulo(sObrCod, sTPreCod, sCapCod);

                BusinessContainer<Descompuesto> result = new BusinessContainer<Descompuesto>();

                // The container is walked with a non-generic enumerator, so each item is cast to
                // DescompDataBase. Any other item type would throw an InvalidCastException, which
                // is wrapped below.
                System.Collections.IEnumerator iter = databol.GetEnumerator();
                while (iter.MoveNext())
                {
                    DescompDataBase db = (DescompDataBase)iter.Current;

                    PardescoDataBase pardesco = new PardescoDataBase(dataBaseAccess);
                    pardesco.setObrCod(sObrCod);
                    pardesco.setTPreCod(sTPreCod);
                    pardesco.setPardesCod(db.getPardesCod());
                    // The result of read is not checked, so the object is still built and added
                    // when no Pardesco row exists for the code.
                    pardesco.read();

                    Descompuesto descomp = objectDataBaseToObject(db, pardesco);
                    result.Add(descomp);
                }

                return result;

            }
            catch (Persistence.PersistenceException ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Same as readDescompuestosDeCapitulo, but searchText, begin and end are passed to the
        /// container query, which decides filtering and the row window.
        /// </summary>
        public BusinessContainer<Descompuesto> readDescompuestosDeCapituloPagination(string sObrCod, string sTPreCod, string sCapCod, string searchText, int begin, int end)
        {
            try
            {
                DescompDataBaseContainer databol = new DescompDataBaseContainer(dataBaseAccess);

                databol.readDescompuestosDeCapituloPagination(sObrCod, sTPreCod, sCapCod, searchText, begin, end);

                BusinessContainer<Descompuesto> result = new BusinessContainer<Descompuesto>();

                System.Collections.IEnumerator iter = databol.GetEnumerator();
                while (iter.MoveNext())
                {
                    DescompDataBase db = (DescompDataBase)iter.Current;

                    PardescoDataBase pardesco = new PardescoDataBase(dataBaseAccess);
                    pardesco.setObrCod(sObrCod);
                    pardesco.setTPreCod(sTPreCod);
                    pardesco.setPardesCod(db.getPardesCod());
                    // As in the unpaginated version, the conversion runs whether or not the
                    // Pardesco read found a row.
                    pardesco.read();

                    Descompuesto descomp = objectDataBaseToObject(db, pardesco);
                    result.Add(descomp);
                }

                return result;

            }
            catch (Persistence.PersistenceException ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Lists the children of a descompuesto code from the link rows where that code is parent,
        /// each merged with the child's Pardesco row.
        /// </summary>
        public BusinessContainer<Descompuesto> readDescompuestosDeDescompuesto(string sObrCod, string sTPreCod, string sParDesCod)
        {
            try
            {
                BusinessContainer<Descompuesto> result = new BusinessContainer<Descompuesto>();

                Pardesc4DataBaseContainer pardesc4db = new Pardesc4DataBaseContainer(dataBaseAccess);

                pardesc4db.readReferenciasPadre(sObrCod, sTPreCod, sParDesCod);

                System.Collections.IEnumerator iter = pardesc4db.GetEnumerator();
                while (iter.MoveNext())
                {
                    Pardesc4DataBase db = (Pardesc4DataBase)iter.Current;

                    PardescoDataBase pardesco = new PardescoDataBase(dataBaseAccess);
                    pardesco.setObrCod(sObrCod);
                    pardesco.setTPreCod(sTPreCod);
                    // The Pardesco row is looked up by the child code, so the name and prices
                    // shown are those of the child.
                    pardesco.setPardesCod(db.getParDesCoH());
                    pardesco.read();

                    // Uses the (Pardesco, link row) conversion, with no chapter row involved.
                    Descompuesto descomp = objectDataBaseToObject(pardesco, db);
                    result.Add(descomp);
                }

                return result;
            }
            catch (Persistence.PersistenceException ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Object overload used by deleteDescompuesto. The parent code is taken from
        /// CodigoUnidadObra for Tipo "1" and from CodigoSubdescompuesto otherwise.
        /// </summary>
        public BusinessContainer<Descompuesto> readDescompuestosDeDescompuesto(Descompuesto descomp)
        {
            try
            {
                BusinessContainer<Descompuesto> result = new BusinessContainer<Descompuesto>();

                Pardesc4DataBaseContainer pardesc4db = new Pardesc4DataBaseContainer(dataBaseAccess);

                if (descomp.Tipo == "1")
                {
                    pardesc4db.readReferenciasPadre(descomp.Obra, descomp.Presupuesto, descomp.CodigoUnidadObra);
                }
                else
                {
                    pardesc4db.readReferenciasPadre(descomp.Obra, descomp.Presupuesto, descomp.CodigoSubdescompuesto);
                }

                System.Collections.IEnumerator iter = pardesc4db.GetEnumerator();
                while (iter.MoveNext())
                {
                    Pardesc4DataBase descomphDB = (Pardesc4DataBase)iter.Current;
                    // The parent's chapter row is rebuilt for every child, so each child carries
                    // the parent's chapter context (obra, presupuesto, chapter, contract).
                    DescompDataBase descompPadreDB = objectToObjectDataBase( descomp);
                    PardescoDataBase pardescoDB = new PardescoDataBase(dataBaseAccess);
                    pardescoDB.setObrCod(descomp.Obra);
                    pardescoDB.setTPreCod(descomp.Presupuesto);
                    pardescoDB.setPardesCod(descomphDB.getParDesCoH());
                    pardescoDB.read();

                    // The three-way conversion combines the parent's chapter row, the child's
                    // Pardesco row and the link row.
                    Descompuesto descompPadre = objectDataBaseToObject(descompPadreDB, pardescoDB, descomphDB);

                    // Tipo is forced to "2" so later save and delete calls on these objects use
                    // the link-row path and the child's own code.
                    descompPadre.Tipo = "2";

                    result.Add(descompPadre);
                }

                return result;
            }
            catch (Persistence.PersistenceException ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }
        /// <summary>
        /// Reads the descompuestos of a presupuesto from the database
        /// </summary>
        /// <param name="sObrCod">obra code</param>
        /// <param name="sTPreCod">presupuesto code</param>
        /// <returns></returns>
        public BusinessContainer<Descompuesto> readDescompuestos(string sObrCod, string sTPreCod)
        {
            // Lists every chapter row of the presupuesto across all chapters; a code used in
            // several chapters appears once per use.
            try
            {
                DescompDataBaseContainer databol = new DescompDataBaseContainer(dataBaseAccess);

                databol.readDescompuestos(sObrCod, sTPreCod);

                BusinessContainer<Descompuesto> result = new BusinessContainer<Descompuesto>();

                System.Collections.IEnumerator iter = databol.GetEnumerator();
                while (iter.MoveNext())
                {
                    DescompDataBase db = (DescompDataBase)iter.Current;

                    PardescoDataBase pardesco = new PardescoDataBase(dataBaseAccess);
                    pardesco.setObrCod(sObrCod);
                    pardesco.setTPreCod(sTPreCod);
                    pardesco.setPardesCod(db.getPardesCod());
                    // The Pardesco read result is ignored here as well.
                    pardesco.read();

                    Descompuesto descomp = objectDataBaseToObject(db, pardesco);
                    result.Add(descomp);
                }

                return result;

            }
            catch (Persistence.PersistenceException ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }



        /// <summary>
        /// Reads the descompuestos of a presupuesto that match the given filter
        /// </summary>
        /// <param name="sObra">obra code</param>
        /// <param name="sPresupuesto">presupuesto code</param>
        /// <param name="sParDesCod">descompuesto code</param>
        /// <param name="sDescripcion">description</param>
        /// <param name="sUnidadMedida">unit of measure</param>
        /// <param name="rows">maximum number of rows</param>
        /// <returns></returns>
        public BusinessContainer<Descompuesto> readDescompuestosByFilter(string sObra, string sPresupuesto, string sParDesCod, string sDescripcion, string sUnidadMedida, int rows)
        {
            // Searches the Pardesco rows, so each code appears at most once regardless of how many
            // chapters use it. The rows limit is passed to the container query.
            try
            {
                BusinessContainer<Descompuesto> result = new BusinessContainer<Descompuesto>();

                PardescoDataBaseContainer pardescocdb = new PardescoDataBaseContainer(dataBaseAccess);

                pardescocdb.readSearchDescompuesto(sObra, sPresupuesto, sParDesCod, sDescripcion, sUnidadMedida, rows);


                System.Collections.IEnumerator iter = pardescocdb.GetEnumerator();
                while (iter.MoveNext())
                {
                    PardescoDataBase pardescocdb2 = (PardescoDataBase)iter.Current;

                    // The single-argument conversion builds the object from the Pardesco row
                    // alone, without chapter or link data.
                    result.Add(objectDataBaseToObject(pardescocdb2));
                }

                return result;

            }
            catch (Persistence.PersistenceException ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Counts Pardesco rows of the presupuesto matching search; meant to pair with the
        /// presupuesto-wide paginated read.
        /// </summary>
        public int countDescompuestosByFilter(string sObra, string sPresupuesto, string search)
        {
            try
            {

                PardescoDataBase pardescocdb = new PardescoDataBase(dataBaseAccess);


                return pardescocdb.countDescompuestos(sObra, sPresupuesto, search);

            }
            catch (Persistence.PersistenceException ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Chapter overload: the count is done on DescompDataBase, while
        /// readDescompuestosByFilterAndPagination with a chapter reads through the Pardesco
        /// container.
        /// </summary>
        public int countDescompuestosByFilter(string sObra, string sPresupuesto, string sCapitulo, string search)
        {
            try
            {

                DescompDataBase descompDB = new DescompDataBase(dataBaseAccess);


                return descompDB.countDescompuestos(sObra, sPresupuesto, sCapitulo, search);

            }
            catch (Persistence.PersistenceException ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Presupuesto-wide search with a row window from begin to end, as interpreted by the
        /// container query.
        /// </summary>
        public BusinessContainer<Descompuesto> readDescompuestosByFilterAndPagination(string sObra, string sPresupuesto, string search, int begin, int end)
        {
            try
            {
                BusinessContainer<Descompuesto> result = new BusinessContainer<Descompuesto>();

                PardescoDataBaseContainer pardescocdb = new PardescoDataBaseContainer(dataBaseAccess);


                pardescocdb.readSearchDescompuestoPagination(sObra, sPresupuesto, search, begin, end);


                System.Collections.IEnumerator iter = pardescocdb.GetEnumerator();
                while (iter.MoveNext())
                {
                    PardescoDataBase pardescocdb2 = (PardescoDataBase)iter.Current;

                    result.Add(objectDataBaseToObject(pardescocdb2));
                }

                return result;

            }
            catch (Persistence.PersistenceException ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }

        }

        /// <summary>
        /// Same as the overload above with the chapter added to the container query.
        /// </summary>
        public BusinessContainer<Descompuesto> readDescompuestosByFilterAndPagination(string sObra, string sPresupuesto, string sCapitulo, string search, int begin, int end)
        {
            try
            {
                BusinessContainer<Descompuesto> result = new BusinessContainer<Descompuesto>();

                PardescoDataBaseContainer pardescocdb = new PardescoDataBaseContainer(dataBaseAccess);


                pardescocdb.readSearchDescompuestoPagination(sObra, sPresupuesto, sCapitulo, search, begin, end);


                System.Collections.IEnumerator iter = pardescocdb.GetEnumerator();
                while (iter.MoveNext())
                {
                    PardescoDataBase pardescocdb2 = (PardescoDataBase)iter.Current;

                    result.Add(objectDataBaseToObject(pardescocdb2));
                }

                return result;

            }
            catch (Persistence.PersistenceException ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }

        }

        /// <summary>
        /// Actualiza el costo total del descompuesto
        /// </summary>
        /// <param name="sObrCod"></param>
        /// <param name="sTPreCod"></param>
        /// <param name="sParDesCod"></param>
        public void updateCostoRealDescompuestos(string sObrCod, string sTPreCod, string sParDesCod, decimal dTotal, int iDigsTotCosto,
                                                 int iDigsCant, int iDigsPCosto)
        {
            // Writes a new total cost for a code and then recomputes and writes the totals of each
            // parent in turn, all after this beginTransaction.
            try
            {
                getInstance().beginTransaction();

                //Actualizamos en la tabla de descomp
                DescompDataBaseContainer descomps = new DescompDataBaseContainer(dataBaseAccess);
                // Every chapter row referencing the code gets the new cost, so all chapters that
                // use it stay consistent.
                descomps.readReferenciasDescompuesto(sObrCod, sTPreCod, sParDesCod);
                System.Collections.IEnumerator iterD = descomps.GetEnumerator();
                DescompDataBase descomp;
                while (iterD.MoveNext())
                {
                    descomp = (DescompDataBase)iterD.Current;
                    descomp.setPardesCost(dTotal);
                    descomp.update();
                }

                //Actualizamos en la tabla pardesco
                PardescoDataBase pardesco = new PardescoDataBase(dataBaseAccess);
                pardesco.setObrCod(sObrCod);
                pardesco.setTPreCod(sTPreCod);
                pardesco.setPardesCod(sParDesCod);

                // The Pardesco price is set only if the row exists; a missing row is skipped
                // without error.
                if (pardesco.read())
                {
                    pardesco.setPardesPC2(dTotal);
                    pardesco.update();
                }


                //Actualizamos en la tabla pardesc4
                Pardesc4DataBaseContainer pardesc4 = new Pardesc4DataBaseContainer(dataBaseAccess);
                // Link rows where this code is child identify its parents, whose totals depend on
                // it.
                pardesc4.readReferenciasHijo(sObrCod, sTPreCod, sParDesCod);
                System.Collections.IEnumerator iter = pardesc4.GetEnumerator();
                while (iter.MoveNext())
                {
                    Pardesc4DataBase pardesc4db = (Pardesc4DataBase)iter.Current;


                    // The parent total is recomputed by getTotalCosto with the same digit
                    // settings, after this code's own values have been written above.
                    decimal dTotalPadre = getTotalCosto(sObrCod, sTPreCod, pardesc4db.getParDesCoP(), iDigsTotCosto,
                                                    iDigsCant, iDigsPCosto);

                    //Recursivamente modificamos el total del padre del descompuesto
                    updateCostoRealDescompuestos(sObrCod, sTPreCod, pardesc4db.getParDesCoP(), dTotalPadre, iDigsTotCosto,
                                                 iDigsCant, iDigsPCosto);
                }
                // Each recursive call opens and commits its own begin/commit pair inside this one
                // before this commit runs. A parent reached through several children is recomputed
                // once per path.
                getInstance().commitTransaction();

            }
            catch (Persistence.PersistenceException ex)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(ex.Message, ex);
            }
            catch (Exception ex)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Return the cost of a descompuesto specified by parameters
        /// </summary>
        /// <param name="sObrCod"></param>
        /// <param name="sTPreCod"></param>
        /// <param name="sParDesCod"></param>
        /// <param name="iDigsTotCosto"></param>
        /// <param name="iDigsCant"></param>
        /// <param name="iDigsPCosto"></param>
        public decimal getTotalCostoDescompuesto(string sObrCod, string sTPreCod, string sParDesCod, int iDigsTotCosto,
                                                int iDigsCant, int iDigsPCosto)
        {
            try
            {

                // The initial zero is overwritten by the query result on every non-throwing path.
                decimal dTotal = new decimal(0);


                PardescoDataBase pardesco = new PardescoDataBase(dataBaseAccess);
                // The whole calculation, including rounding to the given digit counts, happens in
                // PardescoDataBase.getTotalCosto.
                dTotal = pardesco.getTotalCosto(sObrCod, sTPreCod, sParDesCod, iDigsTotCosto,
                                               iDigsCant, iDigsPCosto);

                return dTotal;

            }
            catch (Persistence.PersistenceException ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Return the price of a descompuesto specified by parameters
        /// </summary>
        /// <param name="sObrCod"></param>
        /// <param name="sTPreCod"></param>
        /// <param name="sParDesCod"></param>
        /// <param name="iDigsTotVenta"></param>
        /// <param name="iDigsCant"></param>
        /// <param name="iDigsPVenta"></param>
        public decimal getTotalVentaDescompuesto(string sObrCod, string sTPreCod, string sParDesCod, int iDigsTotVenta,
                                                int iDigsCant, int iDigsPVenta)
        {
            try
            {

                decimal dTotal = new decimal(0);


                // The sale total is read from the vl_venta_descompuestos record for obra,
                // presupuesto and code.
                vl_venta_descompuestosDataBase vl_venta_descompuestos = new vl_venta_descompuestosDataBase(dataBaseAccess);
                vl_venta_descompuestos.setObra(sObrCod);
                vl_venta_descompuestos.setPresupuesto(sTPreCod);
                vl_venta_descompuestos.setDescompuesto(sParDesCod);
                // When no record exists the total is 0, not an error.
                if (vl_venta_descompuestos.read())
                    dTotal = vl_venta_descompuestos.getVenta();
                else
                    dTotal = 0;

                // Rounds half away from zero, for example 12.345 with 2 digits gives 12.35 and
                // -12.345 gives -12.35. A negative digit count makes decimal.Round throw, and that
                // exception is wrapped below.
                return decimal.Round(dTotal, iDigsTotVenta, MidpointRounding.AwayFromZero);

            }
            catch (Persistence.PersistenceException ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }

        #endregion
    }
}
