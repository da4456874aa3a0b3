/*
 * Seat model with the same mapping as GetSeatApiModel under different property names, and with
 * ticket types wrapped in SeatMapTicketTypeApiModel objects. It is also the item type of the
 * CreateSeatsApiModel and SeatsApiModel requests.
 */
using System.Collections.Generic;
using System.Linq;
using Prirerix.Common.Enumerations;
using Prirerix.Common.Model;

namespace Prirerix.Common.ApiModels.SeatMap
{
	public class SeatApiModel
	{
		public int Id { get; set; }

		public string RowName { get; set; }

		public int RowId { get; set; }

		public int RowNumber { get; set; }

		public string SeatNumber { get; set; }

		public int SeatPos { get; set; }

		public int CoordinateX { get; set; }

		public int CoordinateY { get; set; }

		public int SeatStatus { get; set; }

		public IList<SeatMapTicketTypeApiModel> TicketTypes { get; set; }

		public SeatApiModel()
		{
		}
		
		public SeatApiModel(Model.Seat seat, Model.Row row, bool coordinatesFlag, int seatPositionX, int seatPositionY) 
		{
			Id = seat.Id;
			RowName = row.RowName;
			RowId = seat.RowId;
			RowNumber = row.RowNr;
			SeatNumber = seat.SeatNr;
			SeatStatus = seat.Status;
			SeatPos = seat.SeatPos;
			TicketTypes = new List<SeatMapTicketTypeApiModel>();
			// Without the flag, seats sit on a 30-unit grid: SeatPos 3, RowNr 1 and zero offsets
			// give 90 and 30.
			if (coordinatesFlag)
			{
				CoordinateX = seat.PosX + seatPositionX;
				CoordinateY = seat.PosY + seatPositionY;
			}
			else
			{
				CoordinateX = (seat.SeatPos * 30) + seatPositionX;
				CoordinateY = (row.RowNr * 30) + seatPositionY;
			}
		}
		
		public SeatApiModel(Model.Seat seat, Model.Row row, Model.SeatOccupancy seatOccupancy, IList<Model.TicketType> ticketTypes, bool coordinatesFlag, int seatPositionX, int seatPositionY) : this(seat, row, coordinatesFlag, seatPositionX, seatPositionY)
		{
			// Occupancy can override the status only when the seat is not Tische. A null occupancy
			// keeps seat.Status.
			this.SeatStatus = (seat.Status != (int)SeatStatusEnum.Tische) ? seatOccupancy?.SeatStatusId ?? seat.Status : seat.Status;
			// Only each ticket type's Id is copied into its wrapper. ticketTypes must be non-null,
			// because Select throws on null.
			this.TicketTypes = ticketTypes.Select(tt => new SeatMapTicketTypeApiModel(){Id = tt.Id}).ToList();
		}
	}
}
