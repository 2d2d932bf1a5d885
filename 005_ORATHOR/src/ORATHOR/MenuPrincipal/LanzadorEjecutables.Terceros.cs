using System;
using System.IO;
using System.Diagnostics;
using System.Drawing.Text;
using System.Windows.Forms;
using System.Security;
using Infragistics.Win.UltraWinTree;

using Zalvovex.WinForms.Util;
using VelvoRia.Config;
using Zalvovex.TiposDatos;
using GarlaVan;

using ORATHOR.Comunicacion;

namespace ORATHOR.MenuPrincipal
{
	/// <summary>
	/// Licenciataria, clase D.A. Ejecutables de los diferentes Módulos y sus Opciones
	/// </summary>
	public partial class LanzadorEjecutables
	{
		#region Ejecutables de Listados
		/// <summary>
		/// Launches the external program for a Comunes/Listados option, one tracked process per
		/// option key. On first use it checks that the executable exists in getExecutionPath(),
		/// starts it, and stores the Process in objHashtableProcesos. Later picks restart it only
		/// if it has exited. Options not listed fall through and do nothing.
		/// </summary>
		private static void EjecutarModComListados( string sNomOpcion )
		{
			if (sNomOpcion.Equals(OpcionesDelMenu.ModuloComunes.Listados.Provincias)) 
			{
				if (!objHashtableProcesos.ContainsKey(OpcionesDelMenu.ModuloComunes.Listados.Provincias))
				{
					if ( File.Exists( getExecutionPath() + "\\URLProvNu.exe") )
					{
						// The Process is stored before any restart check, so the table key is what
						// keeps the launch single-instance. If Process.Start returns null, Add
						// still stores null, and the later HasExited cast would throw.
						objHashtableProcesos.Add(OpcionesDelMenu.ModuloComunes.Listados.Provincias, System.Diagnostics.Process.Start(getExecutionPath() + "\\URLProvNu.exe") );
					}
					else
					{
						// Error code 28 is raised with the missing executable's name. The
						// exception propagates to the caller's handler.
						throw new BrariTorException( 28, "URLProvNu.exe" );
					}
				} 
				else 
				{
					//El proceso ya habia sido iniciado anteriormente                   
					if (((System.Diagnostics.Process)objHashtableProcesos[OpcionesDelMenu.ModuloComunes.Listados.Provincias]).HasExited)
					{
						((System.Diagnostics.Process)objHashtableProcesos[OpcionesDelMenu.ModuloComunes.Listados.Provincias]).Start();
					}
					else
					{
						//El proceso esta en modo de ejecucion.
					} //FIN if (((System.Diagnostics.Process)oHashtableProcesos[sNomOpcion]).HasExited)
				} // FIN_IF (oHashtableProcesos.Contains (sNomOpcion)==false) .                                             
			} 
			else 
			{
				if (sNomOpcion.Equals(OpcionesDelMenu.ModuloComunes.Listados.CodigosPostales)) 
				{
					if (!objHashtableProcesos.ContainsKey(OpcionesDelMenu.ModuloComunes.Listados.CodigosPostales))
					{
						if ( File.Exists( getExecutionPath() + "\\URlCPNu.exe") )
						{
							objHashtableProcesos.Add(OpcionesDelMenu.ModuloComunes.Listados.CodigosPostales, System.Diagnostics.Process.Start(getExecutionPath() + "\\URlCPNu.exe") );
						}
						else
						{
							throw new BrariTorException( 28, "URlCPNu.exe" );
						}
					} 
					else 
					{
						//El proceso ya habia sido iniciado anteriormente                   
						if (((System.Diagnostics.Process)objHashtableProcesos[OpcionesDelMenu.ModuloComunes.Listados.CodigosPostales]).HasExited)
						{
							((System.Diagnostics.Process)objHashtableProcesos[OpcionesDelMenu.ModuloComunes.Listados.CodigosPostales]).Start();
						}
						else
						{
							//El proceso esta en modo de ejecucion.
						} //FIN if (((System.Diagnostics.Process)oHashtableProcesos[sNomOpcion]).HasExited)
					} // FIN_IF (oHashtableProcesos.Contains (sNomOpcion)==false) .                                                                        
				} 
				else 
				{
					if (sNomOpcion.Equals(OpcionesDelMenu.ModuloComunes.Listados.AgenciasBancarias)) 
					{
						if (!objHashtableProcesos.ContainsKey(OpcionesDelMenu.ModuloComunes.Listados.AgenciasBancarias))
						{
							if ( File.Exists( getExecutionPath() + "\\URLBanNu.exe") )
							{
								objHashtableProcesos.Add(OpcionesDelMenu.ModuloComunes.Listados.AgenciasBancarias, System.Diagnostics.Process.Start(getExecutionPath() + "\\URLBanNu.exe") );
							}
							else
							{
								throw new BrariTorException( 28, "URLBanNu.exe" );
							}
						} 
						else 
						{
							//El proceso ya habia sido iniciado anteriormente                   
							if (((System.Diagnostics.Process)objHashtableProcesos[OpcionesDelMenu.ModuloComunes.Listados.AgenciasBancarias]).HasExited)
							{
								((System.Diagnostics.Process)objHashtableProcesos[OpcionesDelMenu.ModuloComunes.Listados.AgenciasBancarias]).Start();
							}
							else
							{
								//El proceso esta en modo de ejecucion.
							} //FIN if (((System.Diagnostics.Process)oHashtableProcesos[sNomOpcion]).HasExited)
						} // FIN_IF (oHashtableProcesos.Contains (sNomOpcion)==false) .
					} 
					else 
					{
						if (sNomOpcion.Equals(OpcionesDelMenu.ModuloComunes.Listados.TiposDeIva)) 
						{
							if (!objHashtableProcesos.ContainsKey(OpcionesDelMenu.ModuloComunes.Listados.TiposDeIva))
							{
								if ( File.Exists( getExecutionPath() + "\\URLIvaNu.exe") )
								{
									objHashtableProcesos.Add(OpcionesDelMenu.ModuloComunes.Listados.TiposDeIva, System.Diagnostics.Process.Start(getExecutionPath() + "\\URLIvaNu.exe") );
								}
								else
								{
									throw new BrariTorException( 28, "URLIvaNu.exe" );
								}
							} 
							else 
							{
								//El proceso ya habia sido iniciado anteriormente                   
								if (((System.Diagnostics.Process)objHashtableProcesos[OpcionesDelMenu.ModuloComunes.Listados.TiposDeIva]).HasExited)
								{
									((System.Diagnostics.Process)objHashtableProcesos[OpcionesDelMenu.ModuloComunes.Listados.TiposDeIva]).Start();
								}
								else
								{
									//El proceso esta en modo de ejecucion.
								} //FIN if (((System.Diagnostics.Process)oHashtableProcesos[sNomOpcion]).HasExited)
							} // FIN_IF (oHashtableProcesos.Contains (sNomOpcion)==false) .
						} 
						else 
						{
							if (sNomOpcion.Equals(OpcionesDelMenu.ModuloComunes.Listados.Domiciliaciones)) 
							{
								if (!objHashtableProcesos.ContainsKey(OpcionesDelMenu.ModuloComunes.Listados.Domiciliaciones))
								{
									if ( File.Exists( getExecutionPath() + "\\URLDomi.exe") )
									{
										objHashtableProcesos.Add(OpcionesDelMenu.ModuloComunes.Listados.Domiciliaciones, System.Diagnostics.Process.Start(getExecutionPath() + "\\URLDomi.exe") );
									}
									else
									{
										throw new BrariTorException( 28, "URLDomi.exe" );
									}
								} 
								else 
								{
									//El proceso ya habia sido iniciado anteriormente                   
									if (((System.Diagnostics.Process)objHashtableProcesos[OpcionesDelMenu.ModuloComunes.Listados.Domiciliaciones]).HasExited)
									{
										((System.Diagnostics.Process)objHashtableProcesos[OpcionesDelMenu.ModuloComunes.Listados.Domiciliaciones]).Start();
									}
									else
									{
										//El proceso esta en modo de ejecucion.
									} //FIN if (((System.Diagnostics.Process)oHashtableProcesos[sNomOpcion]).HasExited)
								} // FIN_IF (oHashtableProcesos.Contains (sNomOpcion)==false) .                                         
							} 
							else 
							{
								if (sNomOpcion.Equals(OpcionesDelMenu.ModuloComunes.Listados.TablaTimbres)) 
								{
									if (!objHashtableProcesos.ContainsKey(OpcionesDelMenu.ModuloComunes.Listados.TablaTimbres))
									{
										if ( File.Exists( getExecutionPath() + "\\URLTim.exe") )
										{
											objHashtableProcesos.Add(OpcionesDelMenu.ModuloComunes.Listados.TablaTimbres, System.Diagnostics.Process.Start(getExecutionPath() + "\\URLTim.exe") );
										}
										else
										{
											throw new BrariTorException( 28, "URLTim.exe" );
										}
									} 
									else 
									{
										//El proceso ya habia sido iniciado anteriormente                   
										if (((System.Diagnostics.Process)objHashtableProcesos[OpcionesDelMenu.ModuloComunes.Listados.TablaTimbres]).HasExited)
										{
											((System.Diagnostics.Process)objHashtableProcesos[OpcionesDelMenu.ModuloComunes.Listados.TablaTimbres]).Start();
										}
										else
										{
											//El proceso esta en modo de ejecucion.
										} //FIN if (((System.Diagnostics.Process)oHashtableProcesos[sNomOpcion]).HasExited)
									} // FIN_IF (oHashtableProcesos.Contains (sNomOpcion)==false) .
								} 
								else 
								{
									if (sNomOpcion.Equals(OpcionesDelMenu.ModuloComunes.Listados.FormasPago)) 
									{
										if(!objHashtableProcesos.ContainsKey(OpcionesDelMenu.ModuloComunes.Listados.FormasPago))
										{
											if ( File.Exists( getExecutionPath() + "\\URLFPago.exe") )
											{
												objHashtableProcesos.Add(OpcionesDelMenu.ModuloComunes.Listados.FormasPago, System.Diagnostics.Process.Start(getExecutionPath() + "\\URLFPago.exe") );
											}
											else
											{
												throw new BrariTorException( 28, "URLFPago.exe" );
											}
										} 
										else 
										{
											//El proceso ya habia sido iniciado anteriormente                   
											if (((System.Diagnostics.Process)objHashtableProcesos[OpcionesDelMenu.ModuloComunes.Listados.FormasPago]).HasExited)
											{
												((System.Diagnostics.Process)objHashtableProcesos[OpcionesDelMenu.ModuloComunes.Listados.FormasPago]).Start();
											}
											else
											{
												//El proceso esta en modo de ejecucion.
											} //FIN if (((System.Diagnostics.Process)oHashtableProcesos[sNomOpcion]).HasExited)
										} // FIN_IF (oHashtableProcesos.Contains (sNomOpcion)==false) .                                                
									} // En caso de no ser ninguna de las opciones conocidas no hacemos nada.
								}
							}
						}
					}
				}
			}
		}
		#endregion
		#region Ejecutables del Módulo de Terceros

		/// <summary>
		/// Ejecutables del Módulo de Terceros
		/// </summary>
		public static void EjecutablesModTerceros( UltraTreeNode objUltraTreeNode )
		{
			// Both dispatchers run for every pick. Each one ignores keys it does not know, so this
			// works only while Terceros and Listados option keys never share a value.
			try 
			{
				// The selected node and its path in sCodPant are stored in static fields before
				// dispatch, so launched forms can read them. They stay set even if the launch then
				// fails.
				objUltraTreeNodeOpcionSeleccionada	= objUltraTreeNode;
				string					 sNomOpcion	= objUltraTreeNode.Key;
				sCodPant							= ObtenerRutaNodo( NombresDeLosModulos.ModuloTerceros, objUltraTreeNode );
				EjecutarModTerTerceros(sNomOpcion);
				EjecutarModTerListados(sNomOpcion);
			} 
			catch (Exception exc) 
			{
				// Any failure, including a missing executable, is shown to the user in a modal
				// FormException and not rethrown.
				FormException frmException = new FormException(exc);
				frmException.ShowDialog();
			} //try
		}

		/// <summary>
		/// <para>Ejecuta la comunicación desde el Módulo de Terceros / Terceros</para>
		/// </summary>
		public static void EjecutarModTerTerceros( string sNomOpcion )
		{
			// Option keys are read once into locals, and every branch compares sNomOpcion against
			// them with ordinal, case-sensitive string.Equals.
			string sOpcionClientes = OpcionesDelMenu.ModuloTerceros.Terceros.Clientes;
			string sOpcionClientesZALVOVEX = OpcionesDelMenu.ModuloTerceros.Terceros.ClientesZALVOVEX;
			string sOpcionTiposLicenciasZALVOVEX = OpcionesDelMenu.ModuloTerceros.Terceros.TiposLicenciasZALVOVEX;
			string sOpcionProveedoresAnterior = OpcionesDelMenu.ModuloTerceros.Terceros.ProveedoresAnterior;
			string sOpcionProveedores = OpcionesDelMenu.ModuloTerceros.Terceros.Proveedores;
			string sOpcionBancos = OpcionesDelMenu.ModuloTerceros.Terceros.Bancos;
			string sOpcionAnalisisCIFNIFErroneos = OpcionesDelMenu.ModuloTerceros.Terceros.AnalisisCIFNIFErroneos;
			string sOpcionComprobacionDatos347 = OpcionesDelMenu.ModuloTerceros.Terceros.ComprobacionDatos347;
			string sOpcionTiposCualificacion = OpcionesDelMenu.ModuloTerceros.Terceros.TiposCualificacion;

			//Clientes
			if ( sNomOpcion.Equals( sOpcionClientes ) )
			{
				//Abre Nuevo Form_Clientes
				if( Configuration.DevelopmentMode )
				{
					// In development mode the form opens inside this process, not as an external
					// executable, and no entry goes into objHashtableProcesos.
					ORATHOR.Comunicacion.ModuloTerceros.Terceros.GetFormClientesTerceros().Show();
				}
				else
				{
					//Le vemos si esta instalado el UWClientes.exe
					if (BBDDOrathor.GetConexionPrincipal().IsAccess())
					{
						if( !objHashtableProcesos.ContainsKey( sNomOpcion ) ) 
						{
							// The path is built by concatenating with a leading backslash, so
							// getExecutionPath() is expected to return a folder without a trailing
							// separator.
							if( File.Exists( getExecutionPath() + "\\UWCLIENTES.exe") )
							{
								objHashtableProcesos.Add( sNomOpcion, System.Diagnostics.Process.Start(getExecutionPath() + "\\UWCLIENTES.exe") );
							}
							else
							{
								throw new BrariTorException( 28, "UWCLIENTES.exe" );
							}
						} 
						else 
						{
							//El proceso ya estaba iniciado
							if( ((System.Diagnostics.Process)objHashtableProcesos[sNomOpcion]).HasExited)
							{
								((System.Diagnostics.Process)objHashtableProcesos[sNomOpcion]).Start();
							}
							else
							{
								//El proceso aún se esta ejecutando
							} //if (((System.Diagnostics.Process)oHashtableProcesos[sNomOpcion]).HasExited)
						} // if (oHashtableProcesos.Contains (sNomOpcion)==false)
					}
					else
					{
						if( !objHashtableProcesos.ContainsKey( sNomOpcion ) ) 
						{
							if( File.Exists( getExecutionPath() + "\\UTTeCli.exe") )				// abre UTTeCli.exe
							{
								objHashtableProcesos.Add( sNomOpcion, System.Diagnostics.Process.Start(getExecutionPath() + "\\UTTeCli.exe") );
							}
							else
							{
								throw new BrariTorException( 28, "UTTeCli.exe" );
							}
						} 
						else 
						{
							//El proceso ya estaba iniciado
							if( ((System.Diagnostics.Process)objHashtableProcesos[sNomOpcion]).HasExited)
							{
								((System.Diagnostics.Process)objHashtableProcesos[sNomOpcion]).Start();
							}
							else
							{
								//El proceso aún se esta ejecutando
							} //if (((System.Diagnostics.Process)oHashtableProcesos[sNomOpcion]).HasExited)
						} // if (oHashtableProcesos.Contains (sNomOpcion)==false)
					}
				}
			}
			else
			{
				// ClientesZALVOVEX only does something in development mode. Outside it, picking the
				// option has no effect.
				if ( sNomOpcion.Equals(sOpcionClientesZALVOVEX))
				{
					//Abre Nuevo Form_Clientes
					if( Configuration.DevelopmentMode )
					{
						ORATHOR.Comunicacion.ModuloTerceros.Terceros.GetFormClientesZALVOVEX().Show();
					}
				}
				else
				{
					// Proveedores always opens the form, whatever Configuration.DevelopmentMode
					// says, and is never tracked in objHashtableProcesos.
					if ( sNomOpcion.Equals(sOpcionProveedores))
					{
						//Abre Nuevo Form_Proveedores
					
						ORATHOR.Comunicacion.ModuloTerceros.Terceros.GetFormProveedores().Show();
					}
					else
					{
						// ProveedoresAnterior stores its process under the Proveedores key, not
						// under its own option key. Once an entry exists under that key, this
						// branch only restarts the stored process if it has exited and never
						// launches a new one.
						if ( sNomOpcion.Equals(sOpcionProveedoresAnterior))
						{
							//Le vemos si esta instalado el UWProveedores.exe
							if (BBDDOrathor.GetConexionPrincipal().IsAccess())
							{
								if( !objHashtableProcesos.ContainsKey( sOpcionProveedores ) ) 
								{
									if( File.Exists( getExecutionPath() + "\\UWProve.exe") )
									{
										objHashtableProcesos.Add( sOpcionProveedores, System.Diagnostics.Process.Start(getExecutionPath() + "\\UWProve.exe") );
									}
									else
									{
										throw new BrariTorException( 28, "UWProve.exe" );
									}
								} 
								else 
								{
									//El proceso ya estaba iniciado
									if( ((System.Diagnostics.Process)objHashtableProcesos[sOpcionProveedores]).HasExited)
									{
										((System.Diagnostics.Process)objHashtableProcesos[sOpcionProveedores]).Start();
									}
									else
									{
										//El proceso aún se esta ejecutando
									} //if (((System.Diagnostics.Process)oHashtableProcesos[sNomOpcion]).HasExited)
								} // if (oHashtableProcesos.Contains (sNomOpcion)==false)
							}
							else
							{
								if (!objHashtableProcesos.ContainsKey(sOpcionProveedores)) 
								{
									if (File.Exists(getExecutionPath() + "\\UTTePro.exe") ) 
									{
										objHashtableProcesos.Add( sOpcionProveedores, System.Diagnostics.Process.Start(getExecutionPath() + "\\UTTePro.exe") );
									} 
									else 
									{
										throw new BrariTorException(28, "UTTePro.exe");
									}
								}
								else 
								{
									//El proceso ya estaba iniciado                   
									if (((System.Diagnostics.Process)objHashtableProcesos[sOpcionProveedores]).HasExited) 
									{
										((System.Diagnostics.Process)objHashtableProcesos[sOpcionProveedores]).Start();
									}
									else 
									{
										//El proceso aún se esta ejecutando
									} //if (((System.Diagnostics.Process)oHashtableProcesos[sNomOpcion]).HasExited)
								} // if (oHashtableProcesos.Contains (sNomOpcion)==false)
							}
						}
						else
						{
							// Bancos does not look at the connection type. Outside development
							// mode it always launches UTTeBan.exe.
							if ( sNomOpcion.Equals(sOpcionBancos))
							{
								//Abre Nuevo Form_Bancos
								if( Configuration.DevelopmentMode )
								{
									ORATHOR.Comunicacion.ModuloTerceros.Terceros.GetFormBancosTerceros().Show();
								}
								else
								{
									//Le vemos si esta instalado el UTTeBan.exe
									if( !objHashtableProcesos.ContainsKey( sNomOpcion ) ) 
									{
										if( File.Exists( getExecutionPath() + "\\UTTeBan.exe") )
										{
											objHashtableProcesos.Add( sNomOpcion, System.Diagnostics.Process.Start(getExecutionPath() + "\\UTTeBan.exe") );
										}
										else
										{
											throw new BrariTorException( 28, "UTTeBan.exe" );
										}
									} 
									else 
									{
										//El proceso ya estaba iniciado
										if( ((System.Diagnostics.Process)objHashtableProcesos[sNomOpcion]).HasExited)
										{
											((System.Diagnostics.Process)objHashtableProcesos[sNomOpcion]).Start();
										}
										else
										{
											//El proceso aún se esta ejecutando
										} //if (((System.Diagnostics.Process)oHashtableProcesos[sNomOpcion]).HasExited)
									} // if (oHashtableProcesos.Contains (sNomOpcion)==false)
								}
							}
							else
							{
								// AnalisisCIFNIFErroneos and ComprobacionDatos347 launch their
								// executable even in development mode. No form alternative exists
								// here.
								if ( sNomOpcion.Equals(sOpcionAnalisisCIFNIFErroneos))
								{
									//Le vemos si esta instalado el UWLstTer.exe
									if( !objHashtableProcesos.ContainsKey( sOpcionAnalisisCIFNIFErroneos ) ) 
									{
										if( File.Exists( getExecutionPath() + "\\UWLstTer.exe") )
										{
											objHashtableProcesos.Add( sOpcionAnalisisCIFNIFErroneos, System.Diagnostics.Process.Start(getExecutionPath() + "\\UWLstTer.exe") );
										}
										else
										{
											throw new BrariTorException( 28, "UWLstTer.exe" );
										}
									} 
									else 
									{
										//El proceso ya estaba iniciado
										if( ((System.Diagnostics.Process)objHashtableProcesos[sOpcionAnalisisCIFNIFErroneos]).HasExited)
										{
											((System.Diagnostics.Process)objHashtableProcesos[sOpcionAnalisisCIFNIFErroneos]).Start();
										}
										else
										{
											//El proceso aún se esta ejecutando
										} //if (((System.Diagnostics.Process)oHashtableProcesos[sNomOpcion]).HasExited)
									} // if (oHashtableProcesos.Contains (sNomOpcion)==false)
								}
								else
								{
									if ( sNomOpcion.Equals(sOpcionComprobacionDatos347))
									{
										//Le vemos si esta instalado el UWPrV347.exe
										if( !objHashtableProcesos.ContainsKey( sOpcionComprobacionDatos347 ) ) 
										{
											if( File.Exists( getExecutionPath() + "\\UWPrV347.exe") )
											{
												objHashtableProcesos.Add( sOpcionComprobacionDatos347, System.Diagnostics.Process.Start(getExecutionPath() + "\\UWPrV347.exe") );
											}
											else
											{
												throw new BrariTorException( 28, "UWPrV347.exe" );
											}
										} 
										else 
										{
											//El proceso ya estaba iniciado
											if( ((System.Diagnostics.Process)objHashtableProcesos[sOpcionComprobacionDatos347]).HasExited)
											{
												((System.Diagnostics.Process)objHashtableProcesos[sOpcionComprobacionDatos347]).Start();
											}
											else
											{
												//El proceso aún se esta ejecutando
											} //if (((System.Diagnostics.Process)oHashtableProcesos[sNomOpcion]).HasExited)
										} // if (oHashtableProcesos.Contains (sNomOpcion)==false)
									}
									else
									{
										// TiposCualificacion follows the Bancos pattern: a form in
										// development mode, otherwise UTTipCual.exe tracked under
										// its own key.
										if ( sNomOpcion.Equals( sOpcionTiposCualificacion ))
										{
											//Abre Nuevo Form_TiposCualificacion
											if( Configuration.DevelopmentMode )
											{
												ORATHOR.Comunicacion.ModuloTerceros.Terceros.GetFormTiposdeCualificacion().Show();
											}
											else
											{
												//Le vemos si esta instalado el UTTipCual.exe
												if (!objHashtableProcesos.ContainsKey(sOpcionTiposCualificacion)) 
												{
													if (File.Exists(getExecutionPath() + "\\UTTipCual.exe"))
													{
														objHashtableProcesos.Add( sOpcionTiposCualificacion, System.Diagnostics.Process.Start(getExecutionPath() + "\\UTTipCual.exe") );
													}
													else
													{
														throw new BrariTorException(28, "UTTipCual.exe");
													}
												}
												else 
												{
													//El proceso ya estaba iniciado                   
													if (((System.Diagnostics.Process)objHashtableProcesos[sOpcionTiposCualificacion]).HasExited)
													{
														((System.Diagnostics.Process)objHashtableProcesos[sOpcionTiposCualificacion]).Start();
													}
													else
													{
														//El proceso aún se esta ejecutando
													} //if (((System.Diagnostics.Process)oHashtableProcesos[sNomOpcion]).HasExited)
												} // if (oHashtableProcesos.Contains (sNomOpcion)==false)
											}
										}
									}
								}
							}
						}
					}
				}
			}
		} // public static void EjecutarModTerTerceros ( string sNomOpcion )

		/// <summary>
		/// <para>Ejecuta la comunicación desde el Módulo de Terceros / Listados</para>
		/// </summary>
		private static void EjecutarModTerListados( string sNomOpcion )
		{
		    // The Listados keys sit under ModuloTerceros.Listados. They are a separate set from
		    // the Terceros keys, but they share the one objHashtableProcesos.
		    string  sClientes		 = OpcionesDelMenu.ModuloTerceros.Listados.Clientes;
		    string  sProveedores	 = OpcionesDelMenu.ModuloTerceros.Listados.Proveedores;
		    string  sBancos			 = OpcionesDelMenu.ModuloTerceros.Listados.Bancos;

			// Every branch here follows the same pattern. Check that the file exists, start the
			// program and store it on the first pick, then restart it only once it has exited.
			if (sNomOpcion.Equals(sClientes)) 
			{
				// Listado de Clientes		Se lanza el ejecutable de consulta de listados
				if (!objHashtableProcesos.ContainsKey(sClientes)) 
				{
					if (File.Exists(getExecutionPath() + "\\UWLisTerCli.exe") ) 
					{
						objHashtableProcesos.Add( sClientes, System.Diagnostics.Process.Start(getExecutionPath() + "\\UWLisTerCli.exe") );
					}
					else 
					{
						throw new BrariTorException(28, "UWLisTerCli.exe");
					} //FIN IF File.Exists.
				}
				else 
				{
					//El proceso ya habia sido iniciado anteriormente                   
					if (((System.Diagnostics.Process)objHashtableProcesos[sClientes]).HasExited) 
					{
						((System.Diagnostics.Process)objHashtableProcesos[sClientes]).Start();
					}
					else 
					{
						//El proceso esta en modo de ejecucion.
					} //FIN if (((System.Diagnostics.Process)oHashtableProcesos[sNomOpcion]).HasExited)
				} // FIN_IF (oHashtableProcesos.Contains (sNomOpcion)==false) .
			}
			else 
			{
				if (sNomOpcion.Equals(sProveedores)) 
				{
					// Listado de Proveedores		Se lanza el ejecutable de consulta de listados
					if (!objHashtableProcesos.ContainsKey(sProveedores)) 
					{
						if (File.Exists(getExecutionPath() + "\\UWLisTerPro.exe") ) 
						{
							objHashtableProcesos.Add( sProveedores, System.Diagnostics.Process.Start(getExecutionPath() + "\\UWLisTerPro.exe") );
						}
						else 
						{
							throw new BrariTorException(28, "UWLisTerPro.exe");
						} //FIN IF File.Exists
					}
					else 
					{
						//El proceso ya habia sido iniciado anteriormente                   
						if (((System.Diagnostics.Process)objHashtableProcesos[sProveedores]).HasExited) 
						{
							((System.Diagnostics.Process)objHashtableProcesos[sProveedores]).Start();
						}
						else 
						{
							//El proceso esta en modo de ejecucion.
						} //FIN if (((System.Diagnostics.Process)oHashtableProcesos[sNomOpcion]).HasExited)
					} // FIN_IF (oHashtableProcesos.Contains (sNomOpcion)==false) .
				}
				else 
				{
					if (sNomOpcion.Equals(sBancos)) 
					{
						// Listado de Bancos		Se lanza el ejecutable para listados de bancos.
						if (!objHashtableProcesos.ContainsKey(sBancos)) 
						{
							if (File.Exists(getExecutionPath() + "\\UPLTeBan.exe") ) 
							{
								objHashtableProcesos.Add( sBancos, System.Diagnostics.Process.Start(getExecutionPath() + "\\UPLTeBan.exe") );
							} 
							else 
							{
								throw new BrariTorException(28, "UPLTeBan.exe");
							} //FIN IF File.Exists
						} 
						else 
						{
							//El proceso ya habia sido iniciado anteriormente                   
							if (((System.Diagnostics.Process)objHashtableProcesos[sBancos]).HasExited) 
							{
								((System.Diagnostics.Process)objHashtableProcesos[sBancos]).Start();
							}
							else 
							{
								//El proceso esta en modo de ejecucion.
							} //FIN if (((System.Diagnostics.Process)oHashtableProcesos[sNomOpcion]).HasExited)
						} // FIN_IF (oHashtableProcesos.Contains (sNomOpcion)==false) .
					} //FIN sNomOpcion == Bancos 
				}
			}
		} // FIN_SUB Opciones Listados

		#endregion

		#region Ejecutables Modulo Contabilidad

		/// <summary>
		/// Ejecutables del Módulo de Contabilidad
		/// </summary>
		public static void EjecutablesModCont( UltraTreeNode objUltraTreeNode ) 
		{
		    // Every Contabilidad dispatcher is called in turn with the same key. Each acts only on
		    // its own options, so a key must match at most one of them, or several actions would
		    // fire for a single pick.
		    try 
			{
				objUltraTreeNodeOpcionSeleccionada	= objUltraTreeNode;
				string				 sNomOpcion		= objUltraTreeNode.Key;
				sCodPant							= ObtenerRutaNodo( NombresDeLosModulos.ModuloContabilidad, objUltraTreeNode );
				// The calls are sequential, so an exception in an earlier dispatcher stops the
				// later ones from running.
				EjecutarConfContable(sNomOpcion);
				EjecutarProcesosDiarios(sNomOpcion);
				EjecutarInformesContables(sNomOpcion);
				EjecutarRegularizacion(sNomOpcion);
				EjecutarGastosEstructuras(sNomOpcion);
				EjecutarInmovilizado(sNomOpcion);
				EjecutarCalidad(sNomOpcion);
				EjecutarProcesosEspeciales(sNomOpcion);
				EjecutarProcesosEspecialesII(sNomOpcion);
				EjecutarProcesosEspecialesIII(sNomOpcion);
			} 
			catch (Exception exc) 
			{
				FormException frmException = new FormException(exc);
				frmException.ShowDialog();
			} //try
		}

		/// <summary>
		/// Groups the Ficheros and Listados options of ConfiguracionContable. Each sub-dispatcher
		/// ignores keys it does not handle.
		/// </summary>
		private static void EjecutarConfContable( string sNomOpcion )
		{
			EjecutarConfContableFicheros(sNomOpcion);
			EjecutarConfContableListados(sNomOpcion);
		}

		private static void EjecutarConfContableFicheros( string sNomOpcion )
		{
			//Declaración e inicialización de las constantes usadas
			string		 sEmpresas						 = OpcionesDelMenu.ModuloContabilidad.ConfiguracionContable.Ficheros.Empresas;
			string		 sMaestroCuentas				 = OpcionesDelMenu.ModuloContabilidad.ConfiguracionContable.Ficheros.MaestroCuentas;
			string		 sPlanGeneralContable			 = OpcionesDelMenu.ModuloContabilidad.ConfiguracionContable.Ficheros.PlanGeneralContable;
			string		 sActualizaDescripcion			 = OpcionesDelMenu.ModuloContabilidad.ConfiguracionContable.Ficheros.ActualizaDescripcion;
			string		 sCopPlanCuentas				 = OpcionesDelMenu.ModuloContabilidad.ConfiguracionContable.Ficheros.CopPlanCuentas;
			string		 sEmpresaSRI					 = OpcionesDelMenu.ModuloContabilidad.ConfiguracionContable.Ficheros.EmpresaSRI;
			string		 sRetencionIrpfSRI				 = OpcionesDelMenu.ModuloContabilidad.ConfiguracionContable.Ficheros.RetencionIrpfSRI;
			string		 sMaestroCuentasSectoriales		 = OpcionesDelMenu.ModuloContabilidad.ConfiguracionContable.Ficheros.MaestrosCuentasSectoriales;

			//Control de lanzamientos de instancias			   

			if ( sNomOpcion.Equals( sEmpresas ) )
			{
				// Unlike the Comunes and Terceros launchers, the Contabilidad branches do not
				// check File.Exists before starting. A missing executable surfaces as the
				// exception thrown by Process.Start, caught and shown by EjecutablesModCont,
				// instead of BrariTorException 28.
				if ( !objHashtableProcesos.ContainsKey( sEmpresas ) )
				{
					objHashtableProcesos.Add(sEmpresas, System.Diagnostics.Process.Start(getExecutionPath() + "\\MOREmpre.exe") );
				}
				else
				{
					// El proceso ya estaba iniciado
					if (((System.Diagnostics.Process)objHashtableProcesos[sEmpresas]).HasExited)
					{
						((System.Diagnostics.Process)objHashtableProcesos[sEmpresas]).Start();
					}
					else
					{
						// Proceso aun ejecutandose					    
					} //FIN if (((System.Diagnostics.Process)oHashtableProcesos[sNomOpcion]).HasExited)
				} //FIN IF (!objHashtableProcesos.ContainsKey(sEmpresas))
			}
			else
			{
				if ( sNomOpcion.Equals( sMaestroCuentas ) )
				{
					if ( !objHashtableProcesos.ContainsKey( sMaestroCuentas ) )
					{
						objHashtableProcesos.Add(sMaestroCuentas, System.Diagnostics.Process.Start(getExecutionPath() + "\\UTMaesCuen.exe") );
					}
					else
					{
						// El proceso ya estaba iniciado
						if (((System.Diagnostics.Process)objHashtableProcesos[sMaestroCuentas]).HasExited)
						{
							((System.Diagnostics.Process)objHashtableProcesos[sMaestroCuentas]).Start();
						}
						else
						{
							// Proceso aun ejecutandose					   
						} //FIN if (((System.Diagnostics.Process)oHashtableProcesos[sNomOpcion]).HasExited)
					} //FIN IF (!objHashtableProcesos.ContainsKey(sMaestroCuentas))
				}
				else
				{
					if ( sNomOpcion.Equals( sPlanGeneralContable ) )
					{
						if ( !objHashtableProcesos.ContainsKey( sPlanGeneralContable ) )
						{
							objHashtableProcesos.Add(sPlanGeneralContable, System.Diagnostics.Process.Start(getExecutionPath() + "\\UTEjMPlan.exe") );
						}
						else
						{
							// El proceso ya estaba iniciado
							if (((System.Diagnostics.Process)objHashtableProcesos[sPlanGeneralContable]).HasExited)
							{
								((System.Diagnostics.Process)objHashtableProcesos[sPlanGeneralContable]).Start();
							}
							else
							{
								// Proceso aun ejecutandose					      
							} //FIN if (((System.Diagnostics.Process)oHashtableProcesos[sNomOpcion]).HasExited)
						} //FIN IF (!objHashtableProcesos.ContainsKey(sPlanGeneralContable))
					}
					else
					{
						if ( sNomOpcion.Equals( sActualizaDescripcion ) )
						{
							if ( !objHashtableProcesos.ContainsKey( sActualizaDescripcion ) )
							{
								objHashtableProcesos.Add(sActualizaDescripcion, System.Diagnostics.Process.Start(getExecutionPath() + "\\UWCCtaDV.exe") );
							}
							else
							{
								// El proceso ya estaba iniciado
								if (((System.Diagnostics.Process)objHashtableProcesos[sActualizaDescripcion]).HasExited)
								{
									((System.Diagnostics.Process)objHashtableProcesos[sActualizaDescripcion]).Start();
								}
								else
								{
									// Proceso aun ejecutandose					    
								} //FIN if (((System.Diagnostics.Process)oHashtableProcesos[sNomOpcion]).HasExited)
							} //FIN IF (!objHashtableProcesos.ContainsKey(sActualizaDescripcion))
						}
						else
						{
							if ( sNomOpcion.Equals( sCopPlanCuentas ) )
							{
								// A new CopiarPlanCuentasForm is created on every pick and hosted
								// as an MDI child of the main menu form, so repeated picks open
								// several copies.
								System.Windows.Forms.Form frmCopiarPlanCuentas = new VelvoRia.WinForms.ModuloContabilidad.ConfiguracionContable.Ficheros.CopiarPlanCuentasForm();
								((IFormMenuPrincipal)ORATHOR.Comunicacion.MenuPrincipal.getFormMenuPrincipal()).addFormMDI( frmCopiarPlanCuentas );
							}
							else
							{
								if ( sNomOpcion.Equals( sEmpresaSRI ) )
								{
									// The SRI forms come from the Comunicacion helpers rather than
									// being built here, and are added as MDI children of the main
									// menu form.
									ORATHOR.ModuloContabilidad.ConfiguracionContable.Ficheros.DatosEmisionComprobantesSriForm	 frmEmpreSRI = ORATHOR.Comunicacion.ModuloContabilidad.Ficheros.getFormEmpresaSRI();
									((IFormMenuPrincipal)ORATHOR.Comunicacion.MenuPrincipal.getFormMenuPrincipal()).addFormMDI( frmEmpreSRI );
								}
								else
								{
									if ( sNomOpcion.Equals( sRetencionIrpfSRI ) )
									{
										ORATHOR.ModuloContabilidad.ConfiguracionContable.Ficheros.RetencionesIrpfParaSriForm	 frmRetenSRI = ORATHOR.Comunicacion.ModuloContabilidad.Ficheros.getFormRetencionIrfSRI();
										((IFormMenuPrincipal)ORATHOR.Comunicacion.MenuPrincipal.getFormMenuPrincipal()).addFormMDI( frmRetenSRI );
									}
									else
									{
										if ( sNomOpcion.Equals( sMaestroCuentasSectoriales ) )
										{
											if ( !objHashtableProcesos.ContainsKey( sMaestroCuentasSectoriales ) )
											{
												objHashtableProcesos.Add(sMaestroCuentasSectoriales, System.Diagnostics.Process.Start(getExecutionPath() + "\\UTMaeCuSe.exe") );
											}
											else
											{
												// El proceso ya estaba iniciado
												if (((System.Diagnostics.Process)objHashtableProcesos[sMaestroCuentasSectoriales]).HasExited)
												{
													((System.Diagnostics.Process)objHashtableProcesos[sMaestroCuentasSectoriales]).Start();
												}
												else
												{
													// Proceso aun ejecutandose					    
												} //FIN if (((System.Diagnostics.Process)oHashtableProcesos[sNomOpcion]).HasExited)
											} //FIN IF (!objHashtableProcesos.ContainsKey(sMaestroCuentasSectoriales))
										}
										else
										{
											// No es ninguna de las opciones tratadas
										} //Maestro Cuentas Sectoriales
									} //Retencion IRPF EmitDoc SRI
								} //EmpresaSRI
							} //Copiar Plan Cuentas
						} //Actualiza Desc Cuenta
					} //Plan General Contable
				} //Maestro de Cuentas
			} //FIN IF (sNomOpcion.Equals(sEmpresas))
		} //FIN Sub EjecutarConfContableFicheros

		/// <summary>
		/// Listados of the ConfiguracionContable group. Each of its two options launches its own
		/// executable under its own key.
		/// </summary>
		private static void EjecutarConfContableListados( string sNomOpcion )
		{
			//Declaración e inicialización de las constantes usadas
			string		 sMaestro				 = OpcionesDelMenu.ModuloContabilidad.ConfiguracionContable.Listados.Maestro;
			string		 sPlanGeneralContable	 = OpcionesDelMenu.ModuloContabilidad.ConfiguracionContable.Listados.PlanGeneralContable;

			//Control de lanzamientos de instancias			   
			if ( sNomOpcion.Equals( sMaestro ) )
			{
				if ( !objHashtableProcesos.ContainsKey( sMaestro ) )
				{
					objHashtableProcesos.Add(sMaestro, System.Diagnostics.Process.Start(getExecutionPath() + "\\URLMaesCue.exe") );
				}
				else
				{
					// El proceso ya estaba iniciado
					if (((System.Diagnostics.Process)objHashtableProcesos[sMaestro]).HasExited)
					{
						((System.Diagnostics.Process)objHashtableProcesos[sMaestro]).Start();
					}
					else
					{
						// Proceso aun ejecutandose					    
					} //FIN if (((System.Diagnostics.Process)objHashtableProcesos[sNomOpcion]).HasExited)
				} //FIN IF (!objHashtableProcesos.ContainsKey(sMaestro))
			}
			else
			{
				if ( sNomOpcion.Equals( sPlanGeneralContable ) )
				{
					if ( !objHashtableProcesos.ContainsKey( sPlanGeneralContable ) )
					{
						objHashtableProcesos.Add(sPlanGeneralContable, System.Diagnostics.Process.Start(getExecutionPath() + "\\UWLiPGC.exe") );
					}
					else
					{
						// El proceso ya estaba iniciado
						if (((System.Diagnostics.Process)objHashtableProcesos[sPlanGeneralContable]).HasExited)
						{
							((System.Diagnostics.Process)objHashtableProcesos[sPlanGeneralContable]).Start();
						}
						else
						{
							// Proceso aun ejecutandose					      
						} //FIN if (((System.Diagnostics.Process)oHashtableProcesos[sNomOpcion]).HasExited)
					} //FIN IF (!objHashtableProcesos.ContainsKey(sPlanGeneralContable))
				}
				else
				{
					// No es ninguna de las opciones tratadas
				} //Plan General Contable
			} //FIN IF (sNomOpcion.Equals(sMaestro))
		} //FIN Sub EjecutarConfContableListados

		/*	Procesos Diarios	*/
		private static void EjecutarProcesosDiarios( string sNomOpcion )
		{
			// Daily-process sub-dispatchers. Like the higher level, every one receives the key and
			// ignores keys that are not its own.
			EjecutarProcesosDiariosAsientos(sNomOpcion);
			EjecutarProcesosDiariosProcesos(sNomOpcion);
			EjecutarProcesosDiariosConcCtas(sNomOpcion);
			EjecutarProcesosDiariosProcEspec(sNomOpcion);
			EjecutarProcesosDiariosInformes(sNomOpcion);
		}

		private static void EjecutarProcesosDiariosAsientos( string sNomOpcion )
		{
			string		 sAlta					 = OpcionesDelMenu.ModuloContabilidad.ProcesosDiarios.Asientos.Alta;
			string		 sModifConsulta			 = OpcionesDelMenu.ModuloContabilidad.ProcesosDiarios.Asientos.ModifConsulta;
			string		 sDescuadre				 = OpcionesDelMenu.ModuloContabilidad.ProcesosDiarios.Asientos.Descuadre;
			string		 sCNumAsiento			 = OpcionesDelMenu.ModuloContabilidad.ProcesosDiarios.Asientos.CNumAsiento;
			string		 sBusquedaAsientos		 = OpcionesDelMenu.ModuloContabilidad.ProcesosDiarios.Asientos.BusquedaAsientos;
			string		 sCopiaAsientos			 = OpcionesDelMenu.ModuloContabilidad.ProcesosDiarios.Asientos.CopiaAsientos;

			// Alta and ModifConsulta skip the HasExited check: a second pick calls Start() on the
			// stored Process whether or not it is still running. Process.Start() on an instance
			// reuses its StartInfo, which Process.Start(string) filled in, and returns false
			// without starting anything if it reuses a live process resource. The other options
			// here check HasExited first.
			if ( sNomOpcion.Equals( sAlta ) )
			{
				if ( !objHashtableProcesos.ContainsKey( sAlta ) ) 
				{
					objHashtableProcesos.Add(sAlta, System.Diagnostics.Process.Start(getExecutionPath() + "\\UPLLaAltAsto.exe") );
				} 
				else 
				{
					//El proceso ya estaba iniciado                   
					((System.Diagnostics.Process)objHashtableProcesos[sAlta]).Start();
				} //if (oHashtableProcesos.Contains (sNomOpcion)==false) 
			}
			else
			{
				if( sNomOpcion.Equals( sModifConsulta ) )
				{
					if ( !objHashtableProcesos.ContainsKey( sModifConsulta )) 
					{
						objHashtableProcesos.Add(sModifConsulta, System.Diagnostics.Process.Start(getExecutionPath() + "\\mmodasi.exe") );
					} 
					else 
					{
						//El proceso ya estaba iniciado                   
						((System.Diagnostics.Process)objHashtableProcesos[sModifConsulta]).Start();
					} //FIN if (oHashtableProcesos.Contains (sNomOpcion)==false) .                                                                     
				}
				else
				{
					// Descuadre, CNumAsiento and BusquedaAsientos only restart the stored process
					// once it has exited, which keeps one live instance per option.
					if( sNomOpcion.Equals(sDescuadre ) )
					{
						if (!objHashtableProcesos.ContainsKey(sDescuadre)) 
						{
							objHashtableProcesos.Add(sDescuadre, System.Diagnostics.Process.Start(getExecutionPath() + "\\UWDesAsto.exe") );
						}
						else 
						{
							//El proceso ya estaba iniciado
							if (((System.Diagnostics.Process)objHashtableProcesos[sDescuadre]).HasExited) 
							{
								((System.Diagnostics.Process)objHashtableProcesos[sDescuadre]).Start();
							}
							else 
							{
								//El proceso aún se esta ejecutando
							} //if (((System.Diagnostics.Process)oHashtableProcesos[sNomOpcion]).HasExited)
						} // if (oHashtableProcesos.Contains (sNomOpcion)==false)
					
					}
					else
					{
						if ( sNomOpcion.Equals( sCNumAsiento ) )
						{
							if (!objHashtableProcesos.ContainsKey(sCNumAsiento)) 
							{
								objHashtableProcesos.Add(sCNumAsiento, System.Diagnostics.Process.Start(getExecutionPath() + "\\UWCNroAsto.exe") );
							} 
							else 
							{
								//El proceso ya estaba iniciado
								if( ((System.Diagnostics.Process)objHashtableProcesos[sCNumAsiento]).HasExited)
								{
									((System.Diagnostics.Process)objHashtableProcesos[sCNumAsiento]).Start();
								}
								else
								{
									//El proceso aún se esta ejecutando
								} //if (((System.Diagnostics.Process)objHashtableProcesos[sNomOpcion]).HasExited)
							} // if (oHashtableProcesos.Contains (sNomOpcion)==false)
						}
						else
						{
							if ( sNomOpcion.Equals( sBusquedaAsientos ) )
							{
								if (!objHashtableProcesos.ContainsKey(sBusquedaAsientos)) 
								{
									objHashtableProcesos.Add(sBusquedaAsientos, System.Diagnostics.Process.Start(getExecutionPath() + "\\mcasto.exe") );
								}
								else 
								{
									//El proceso ya estaba iniciado
									if( ((System.Diagnostics.Process)objHashtableProcesos[sBusquedaAsientos]).HasExited)
									{
										((System.Diagnostics.Process)objHashtableProcesos[sBusquedaAsientos]).Start();
									}
									else
									{
										//El proceso aún se esta ejecutando
									} //if (((System.Diagnostics.Process)objHashtableProcesos[sNomOpcion]).HasExited)
								} // if (oHashtableProcesos.Contains (sNomOpcion)==false)
							}
							else
							{
								if ( sNomOpcion.Equals( sCopiaAsientos ) )
								{
									// CopiaAsientos shows its form, not an external program, and
									// is not tracked. It opens as a top-level window, not through
									// addFormMDI.
									ORATHOR.Comunicacion.ModuloContabilidad.ProcesosDiarios.getFormCopiaAsientos().Show();							
								}
							}
						}
					}
				}

			} // SubOpcion Alta
		} // SubOpcion Asientos

		#endregion
    } // Fin_Class
} // Fin_Namespace
